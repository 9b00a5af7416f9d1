// Stand-in for the Sitecore host: its Main signs in $USER and sends GETs.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Http;
using System.Security.Principal;
using System.Web.Http;
using Newtonsoft.Json;

namespace Sitecore.Configuration
{
  public static class Factory
  {
    /// <summary>
    /// Loads the database by deserializing a local JSON file named after it, not from Sitecore's
    /// configured databases.
    /// </summary>
    public static Data.Database GetDatabase(string name) => JsonConvert.DeserializeObject<Data.Database>(File.ReadAllText(name + ".json"));
  }
}

namespace Sitecore.Data
{
  public record ID
  {
    private readonly Guid guid;

    public ID(string id) => this.guid = Guid.Parse(id);

    public static bool TryParse(string value, out ID id) => (id = Guid.TryParse(value, out _) ? new ID(value) : null) != null;

    public static bool IsNullOrEmpty(ID id) => id is null || id.guid == Guid.Empty;
  }

  public class Database : List<Items.Item>
  {
    /// <summary>
    /// Scans the in-memory list, parsing each item's "ID" string and comparing by record equality.
    /// </summary>
    public Items.Item GetItem(ID id) => this.Find(item => new ID(item["ID"]) == id);
  }
}

namespace Sitecore.Data.Items
{
  public class Item : Dictionary<string, string>
  {
    public string Name => this["Name"];

    public ID TemplateID => new ID(this["TemplateID"]);
  }
}

namespace Sitecore.SecurityModel
{
}

namespace Sitecore.Services.Core
{
  public class ServicesControllerAttribute : Attribute
  {
    public ServicesControllerAttribute(string name)
    {
    }
  }
}

namespace Sitecore.Services.Infrastructure.Web.Http
{
  public class ServicesApiController : ApiController
  {
  }
}

namespace Sitecore
{
  public static class Program
  {
    public static void Main(string[] args)
    {
      System.Threading.Thread.CurrentPrincipal = new GenericPrincipal(new GenericIdentity(Environment.UserName), null);
      var config = new HttpConfiguration();
      config.Routes.MapHttpRoute("default", "{namespace}/{controller}/{id}", new { id = "" });
      var client = new HttpClient(new HttpServer(config));
      foreach (var path in args)
      {
        var response = client.GetAsync("http://localhost/" + path).Result;
        Console.WriteLine((int)response.StatusCode + " " + response.Content?.ReadAsStringAsync().Result);
      }
    }
  }
}
