namespace Zenvevo.Library.Models.Master
{
    /// <summary>
    /// Terminal record; ID must match the value in each machine's CONFIG file.
    /// </summary>
    public class TERMINALES
    {
        public int? ID { get; set; }       // codigo unico del terminal, este codigo va incluido en el fichero CONFIG de cada PC
        public int? IDALMACEN { get; set; }     // ID del almacen
        public string? DESCRIPCION { get; set; }    //nombre asignado para este terminal: TPV1,TPV2,CENTRAL,BASCULA
        /// <summary>
        /// Only 0 (TPV) and 1 (ADMINISTRATIVO) are listed as access modes.
        /// </summary>
        public int? MODOACCESO { get; set; }     // 0=TPV,1=ADMINISTRATIVO
        public string? HOST { get; set; }           // IP o Nombre del computador utilizado para este terminal
        public string? TELEFONO { get; set; }   
        public DateTime FECHAPROG { get; set; }        // FECHA PROGRAMADA PARA ACTUALIZAR 
        public string? DISPOSITIVO { get; set; }    // IMPRESORA DEL TICKET DE VENTAS
        public string? VERSION_ { get; set; }          // ULTIMA VERSION DL PROGRAMA
        /// <summary>
        /// 0 means the terminal uses the general configuration instead of its own set.
        /// </summary>
        public int? IDCONFIGURACION { get; set; } // =0 SI EL TERMINAL UTILIZA LOS PARAMETROS DE CONFIGURACIÓN GENERALES
                                                  // FIRST =RECUERDA LA RUTA Y REVISA SI HAY ACTUALIZACIONES PENDIENTES
        public int? REPLICA { get; set; }       //PARÁMETRO PARA CREAR RÉPLICAS DE UNA BBDD, NCOMUN EN ESTA GAMA
        public int? IDTECLADOVENTAS { get; set; }
        public int? IDMRUTA { get; set; }       // ID QUE DEBE CORRESPONDER CON EL DE MOVILES RUTAS  
        public double X { get; set; }  // PUNTO X  
        public double Y { get; set; }  // PUNTO Y
        public string? VERSIONBD { get; set; }  // ULTIMA COMPILACION
        /// <summary>
        /// Values 0, 1 and 2 choose between normal running and a restore from the last backup.
        /// </summary>
        public int? CORRUPTO { get; set; }  // 0= FUNCIONA NORMAL, 1= BD ULTIMO BCK, 2=FICHEROS ULTMO BCK 
        /// <summary>
        /// Used when the licence is checked, so it must match the assigned PC's disk.
        /// </summary>
        public int? HDDSERIAL { get; set; }     //ID DEL DISCO DURO DEL PC AL QUE VA ASIGANADO. UTILIZADO PARA VERIFICAR LICENCIA

    }
}
