/*
 * Plain data carrier holding an item's name and three field values for the response.
 */
namespace Sc.Integration.Ref.App.Models
{
  public class SampleItem
  {
    public string Name { get; set; }

    public string Description { get; set; }

    public string FieldA { get; set; }

    public string FieldB { get; set; }
  }
}
