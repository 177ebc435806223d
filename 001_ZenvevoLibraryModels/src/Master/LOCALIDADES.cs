/*
 * Defines LOCALIDADES, a row with nullable virtual members and a Hidden PROVINCIA linked through
 * IDPROV. It also defines LocalidadesResponse, the same shape with non-nullable ints and PROVINCIA
 * not marked Hidden.
 */
using Zenvevo.Library.Models.Response;

namespace Zenvevo.Library.Models.Master
{
    public class LOCALIDADES
    {
        public virtual int? ID { get; set; }
        public virtual int? IDPROV { get; set; }
        [Hidden]
        [ForeignModel(ModelType = typeof(PROVINCIAS), ForeignKey = "IDPROV")]
        public virtual PROVINCIAS PROVINCIA { get; set; }
        public virtual string? DESCRIPCION { get; set; }
        public virtual string? CPOSTAL { get; set; }
    }
    public class LocalidadesResponse
    {
        /// <summary>
        /// These are plain ints, so an unset ID or IDPROV reads as 0.
        /// </summary>
        public int ID { get; set; }
        public int IDPROV { get; set; }
        [ForeignModel(ModelType = typeof(PROVINCIAS), ForeignKey = "IDPROV")]
        public PROVINCIAS PROVINCIA { get; set; }
        public string? DESCRIPCION { get; set; }
        public string? CPOSTAL { get; set; }
    }
}
