/*
 * Explicit values 0 to 7 keep stored numbers stable even if the members are reordered.
 */
namespace Zenvevo.Library.Models.Licences
{
    public enum LicenceState
    {
        Nuevo = 0,
        EnUso = 1,
        Propiedad = 2,
        Demo = 3,
        Fraude = 4,
        Bloqueado = 5,
        Staff = 6,
        Eliminado = 7
    }
}
