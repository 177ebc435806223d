/*
 * Declares two attributes: ForeignModel, which pairs a key name with a related model type, and
 * Hidden, a marker with no members.
 */
namespace Zenvevo.Library.Models.Response
{
    public class ForeignModel : Attribute
    {
        public ForeignModel()
        {

        }
        public Type ModelType { get; set; }
        public string ForeignKey { get; set; }
    }

    public class Hidden : Attribute
    {
        public Hidden()
        {

        }
    }
}
