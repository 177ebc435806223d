/*
 * License data shapes: two generic paging wrappers, records for licences and their connection
 * history, update requests that change validity for a licence and chosen history rows, and a block
 * of terminal and PC details marked with DefaultValue attributes. OldLicense nests its history
 * rows and its owning client as a CLIENTEPROVEEDOR, so one object carries the licence together
 * with its related records.
 */
using Zenvevo.Library.Models.Licences;
using Zenvevo.Library.Models.Master;
using System.ComponentModel;

namespace Zenvevo.Library.Models.Brivolin
{

    /// <summary>
    /// Generic page of licences; T must be a reference type, and whoever fills the object sets
    /// LicensesCount and Pages, with no link to the list length enforced here.
    /// </summary>
    public class MLicense<T> where T : class
    {
        public int LicensesCount { get; set; }
        public int Pages { get; set; }

        public List<T> Licenses { get; set; }
    }

    public class PLicensesHistory<T> where T : class
    {
        public int LicensesHistoryCount { get; set; }

        public int Pages { get; set; }

        public List<T> LicensesHistory { get; set; }
    }




    public class OldLicense
    {
        public int Id { get; set; }
        public string Licencia { get; set; }
        public DateTime Fecha_Alta { get; set; }
        /// <summary>
        /// Valida is an int here and in UpdateOldLicense, but a bool in OldLicenseHistory, so
        /// mapping between them needs a conversion.
        /// </summary>
        public int Valida { get; set; }
        public string Tecnico { get; set; }
        public int Cliente { get; set; }
        public int Serial { get; set; }
        public DateTime Caducidad { get; set; }
        public DateTime Activacion { get; set; }
        public string Modulos { get; set; }
        public int CRC { get; set; }
        /* Listado historico de licencias */
        public List<OldLicenseHistory> History { get; set; }
        /* Informacion del cliente propietario de la licencia */
        public CLIENTEPROVEEDOR Client { get; set; }
    }

    public class OldLicenseHistory
    {
        public int Id { get; set; }
        public int IdLicencia { get; set; }
        public bool Valida { get; set; }
        public DateTime Fecha_Conexion { get; set; }
        public string PcName { get; set; }
        public string HddSerial { get; set; }
        public string MacSerial { get; set; }
        public string IpLocal { get; set; }
        public string Servidor { get; set; }
        public string Empresa { get; set; }
        public int Terminal { get; set; }
    }

    /// <summary>
    /// Changes the validity of one licence and, through History, of individual history rows picked
    /// by HistoryId.
    /// </summary>
    public class UpdateOldLicense
    {
        public int LicenceId { get; set; }
        public int Valida { get; set; }
        public List<UpdateOldLicenseHistory> History { get; set; }
    }

    public class UpdateOldLicenseHistory
    {
        public int HistoryId { get; set; }
        public int Valida { get; set; }
    }

    public class LicenseBusinessInfo
    {
        /// <summary>
        /// The -5 and empty-string DefaultValue markers are metadata only; these properties start
        /// at 0 and null unless a serializer applies them.
        /// </summary>
        [DefaultValue(-5)]
        public int IdTerminal { get; set; }
        [DefaultValue("")]
        public string Empresa { get; set; }
        [DefaultValue("")]
        public string RazonSocial { get; set; }
        [DefaultValue("")]
        public string Version { get; set; }
        [DefaultValue("")]
        public string Cabecera { get; set; }
        [DefaultValue("")]
        public string AnexoCabecera { get; set; }
        [DefaultValue(-5)]
        public int Teamviewer { get; set; }
        [DefaultValue("")]
        public string IpPublica { get; set; }
        [DefaultValue("")]
        public string IpLocal { get; set; }
        [DefaultValue(-5)]
        public int HddSerial { get; set; }
        [DefaultValue("")]
        public string PcName { get; set; }
        [DefaultValue("")]
        public string Adicional { get; set; }
    }
}
