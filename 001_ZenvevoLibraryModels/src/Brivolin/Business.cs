/*
 * Plain data types describing businesses, their terminals and the servers that host them, plus
 * request and result shapes for upload, move, delete and logo-change operations. Server nests a
 * list of Business records, while Terminal is a separate record with no link back to a Business.
 * No member computes anything; every value is set by whoever fills the object.
 */
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace Zenvevo.Library.Models.Brivolin
{
    public class Business
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public string Uuid { get; set; }
        public string Webs { get; set; }
        public string Ip { get; set; }
        public string Server { get; set; }
        public string Nemp { get; set; }
        public string CodCli { get; set; }
        public int Devices { get; set; }
        public bool Enabled { get; set; }
        public string FileSize { get; set; }
        public bool Deprecated { get; set; }
    }

    public class Terminal
    {
        public int Id { get; set; }
        public string Description { get; set; }
        public int Pending { get; set; }
        public int H { get; set; }
        public bool Corrupt { get; set; }
        public string MinDateDolly { get; set; }
        public string MaxDateDolly { get; set; }
        public string LastComp { get; set; }
        public string LastMove { get; set; }
        public string Version { get; set; }
        public string VersionDB { get; set; }
        public string Dominio { get; set; }
        public string Logo { get; set; }
    }

    public class Server
    {
        public string Name { get; set; }
        public int TotalBusiness { get; set; }
        public int Devices { get; set; }
        public string OS { get; set; }
        public string Domain { get; set; }
        /// <summary>
        /// Named the same as its element type; inside Server this is the list of hosted Business
        /// records, which stays null when not filled.
        /// </summary>
        public List<Business> Business { get; set; }

    }

    public class UserSftp
    {
        public string User { get; set; }
        public string Pass { get; set; }
        public int Port { get; set; }
    }

    public class BusinessUpload
    {
        public string Ip { get; set; }
    }

    public class BusinessUploadResult
    {
        public string NameServer { get; set; }
        public int NumBusiness { get; set; }
    }

    public class BusinessMove
    {
        public string IpServerOrigin { get; set; }
        public int NumBusiness { get; set; }
        public string IpServerDestination { get; set; }
    }

    public class BusinessDelete
    {
        public string IpServer { get; set; }
        public int NumBusiness { get; set; }
    }
    public class ChangeLogoData
    {
        /// <summary>
        /// When the model is validated through DataAnnotations, [Required] rejects null and, by
        /// default, empty or whitespace-only strings; NewLogo carries no such check.
        /// </summary>
        [Required]
        public string Domain { get; set; }
        public string NewLogo { get; set; }
    }

    /// <summary>
    /// The compacting, datapump and online requests carry exactly the IpServer and NumBusiness
    /// fields of BusinessDelete; these empty subclasses only give each operation its own type.
    /// </summary>
    public class BusinessCompacting : BusinessDelete { }

    public class BusinessDatapump : BusinessDelete { }

    public class BusinessOnline : BusinessDelete { }

    public class BusinessMoveResult
    {
        public string NameServerFinal { get; set; }
        public int NumBusinessFinal { get; set; }
    }

     public class SearchByServerName
    {
        public string Name { get; set; }
    }


}
