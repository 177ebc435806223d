using System.ComponentModel.DataAnnotations;

namespace Zenvevo.Api.Controllers{
    public class BaseParams{
        public int? Count { get; set; }
        /// <summary>
        /// Page is nullable but Required, so a request that leaves it out fails validation.
        /// </summary>
        [Required]
        public int? Page { get; set; }
        public string? OrderBy { get; set; }
        /// <summary>
        /// Holds the sending form's type name and selects which fields to show.
        /// </summary>
        public string? TableVisible { get; set; } // Se envfía desde el formulario this.GetType().Name para mostrar campos
    }
    public class StrictSearch : BaseParams
    {
        public List<string>? Criterias { get; set; }
    }
    public class SearchPages : BaseParams
    {
        public string? SearchString { get; set; }
    }

    public class FindForeCast : BaseParams
    {
        public DateTime startDate { get; set; }
        public DateTime finalDate { get; set; }
    }
    public class SearchById
    {
        public int Id { get; set; }
    }
    public class SearchItem
    {
        public int Id { get; set; }
        public string? TableVisible { get; set; }  // Se envfía desde el formulario this.GetType().Name para mostrar campos
    }
    /// <summary>
    /// Clase que contiene la respuesta a las solicitudes de Torvilix
    /// </summary>
    public class TotalsResponse
    {
        /// <summary>
        /// Total items contados en la busqueda
        /// </summary>
        public int TotalCount { get; set; } = 0;
        /// <summary>
        /// Total de páginas para paginar el total por fragmentos Count
        /// </summary>
        public int TotalPages { get; set; } = 0;
        /// <summary>
        /// Cantidad total de registros a paginar 
        /// </summary>
        public int TotalRegs { get; set; } = 0;
        /// <summary>
        /// Si no hay resultado se devuelve null o "OK"
        /// </summary>
        public string? Answer { get; set; } = null;
        /// <summary>
        /// Resultado
        /// </summary>
        public List<object>? Result { get; set; } = null;
    }
}
