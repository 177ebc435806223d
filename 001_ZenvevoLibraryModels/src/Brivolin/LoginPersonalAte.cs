/*
 * A login request with User and Password, a response that adds group, supervisor flag and Token, a
 * record of Uuid and operator id, and a password-update request.
 */
using System.ComponentModel;

namespace Zenvevo.Library.Models.Brivolin
{
    public class LoginPersonalOrClientAte
    {
        public string User { get; set; }
        public string Password { get; set; }
    }


    public class LoginPersonalAteResponse
    {
        public int Id { get; set; }
        public string Code { get; set; }
        public string User { get; set; }
        public int IdGroup { get; set; }
        public string GroupName { get; set; }
        public bool Supervisor { get; set; }
        public string Token { get; set; }
    }

    public class PersonalAteRetrievedData
    {
        public string Uuid { get; set; }
        public int IdOperador { get; set; }
        public string User { get; set; }
    }

    public class UpdatePassAteClient
    {
        /// <summary>
        /// The -1 here and the empty-string default below are metadata only; Id still starts at 0
        /// and Uuid at null unless a serializer applies them.
        /// </summary>
        [DefaultValue(-1)]
        public int Id { get; set; }
        public string Pass { get; set; }
        [DefaultValue("")]
        public string Uuid { get; set; }
        public string User { get; set; }
    }
}
