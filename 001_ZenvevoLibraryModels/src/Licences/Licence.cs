/*
 * Carries one licence row as plain auto-properties. LoginResponse exposes it as BusinessLicence.
 * CLIENT and DESCRIPT are non-nullable but start as null until assigned.
 */
using System;

namespace Zenvevo.Library.Models.Licences
{
    public class Licence
    {
        public int ID { get; set; }
        public string? LICENCE { get; set; }
        public string? SOFTWARE { get; set; }
        public string CLIENT { get; set; }
        public DateTime FIRST_DATE { get; set; }
        public DateTime UPD_DATE { get; set; }
        public int STATE { get; set; }
        public string DESCRIPT { get; set; }
        public int UPD { get; set; }
    }
}
