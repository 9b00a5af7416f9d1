/*
 * Exposes a GET endpoint that reads one item from the master database by ID and returns its name
 * and three fields as a SampleItem model. Checks run in order: an empty or unparsable ID gives
 * 400, an absent item gives 404, and an item of any other template gives 403.
 */
using System;
using System.Net;
using System.Net.Http;
using System.Web.Http;
using System.Web.Mvc;
using Sc.Integration.Ref.App.Models;
using Sitecore.Configuration;
using Sitecore.Data;
using Sitecore.Data.Items;
using Sitecore.SecurityModel;
using Sitecore.Services.Core;
using Sitecore.Services.Infrastructure.Web.Http;

namespace Sc.Integration.Ref.App.Controllers
{
  [ServicesController("scirefapp/sampleitems")]
  [System.Web.Http.Authorize]
  public class SampleItemsController : ServicesApiController
  {
    /// <summary>
    /// Template that a requested item must use exactly; items based on any other template are
    /// refused.
    /// </summary>
    private static readonly ID SampleItemTemplateId = new ID("{EE2EBE61-0948-49EB-B501-F1C6D346F3E7}");

    [System.Web.Mvc.HttpGet]
    public IHttpActionResult Get(string id)
    {
      if (string.IsNullOrEmpty(id))
      {
        return this.BadRequest("Root item ID is not specified");
      }

      // Convert ID string to Sitecore ID, and validate
      if (!ID.TryParse(id, out var rootId) || ID.IsNullOrEmpty(rootId))
      {
        return this.BadRequest("Root item ID is not valid");
      }

      // Fetch the item
      Database masterDB = Factory.GetDatabase("master");
      // The null-conditional means a missing master database ends in the same 404 as an absent
      // item.
      Item sampleItem = masterDB?.GetItem(rootId);

      if (sampleItem == null)
      {
        return this.NotFound();
      }

      if (sampleItem.TemplateID != SampleItemTemplateId)
      {
        return this.ResponseMessage(Request.CreateErrorResponse(
          HttpStatusCode.Forbidden,
          "Item has the wrong template type"));
      }

      // Model based on the Sample Item
      var sampleItemModel = new SampleItem()
      {
        Name = sampleItem.Name,
        Description = sampleItem["Description"],
        FieldA = sampleItem["FieldA"],
        FieldB = sampleItem["FieldB"]
      };

      return this.Ok(sampleItemModel);
    }
  }
}
