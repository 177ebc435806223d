namespace Zenvevo.Library.Models.Utils
{
    /// <summary>
    /// The fourteen allergens declared on menus. The numbers are explicit, and stored codes depend
    /// on them.
    /// </summary>
    public enum Allergens
    {
        gluten = 1,  // Cereales con gluten.
        crustaceos = 2,  // Crustáceos.
        huevos = 3,  // Huevos.
        pescado = 4,  // Pescado.
        cacahuetes = 5,  // Cacahuetes.
        soja = 6,  // Soja.
        lacteos = 7,  // LACTEOS.
        frutos_de_cascara = 8,  // Frutos de cascara (Almendra, avellana, maez, nuez de brasil, anacardos, nueces pecanas, pistachios, nueces de macadamia, nuez arreigana).
        apio = 9,  // Apio.
        mostaza = 10,  // Mostaza.
        sesamo = 11,  // Semillas de Sesamo.
        /// <summary>
        /// The allergen only applies above 10 mg/kg or 10 mg/L.
        /// </summary>
        dioxido_de_azufre_y_sulfitos = 12,  // Dioxido de azufre y sulfitos en concentración superior a 10 mg/Kg o 10 mg/L.
        altramuces = 13,  // Altramuces.
        moluscos = 14  // Moluscos.
    }

    /// <summary>
    /// Implicit values 0 to 2 follow the declaration order.
    /// </summary>
    public enum EnumOperationStatusInfo
    {
        Insert,
        Update,
        Delete
    }
}
