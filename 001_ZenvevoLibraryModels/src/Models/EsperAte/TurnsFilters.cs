/*
 * Request and response shapes: list filters by status and hall ids, user sign-up variants built on
 * NewBasicUser, role and status enums, an invitation, a login response, a password change and a
 * register-code check.
 */
using System.ComponentModel.DataAnnotations;

namespace Zenvevo.Library.Models.Models.EsperAte
{
    public class TurnsFilters
    {
        public int[] Status { get; set; }
        public int[] HallsIds { get; set; }
    }

    public class NewBasicUser
    {
        public string Email { get; set; }
        public string Password { get; set; }
        public string Name { get; set; }
        public string Lastname { get; set; }
        public string Phone { get; set; }
    }
    public class NewAdminUser : NewBasicUser
    {
        public string BusinessName { get; set; }
        public string ClientCodeAte { get; set; }
    }
    public class NewCollaboratorUser : NewBasicUser
    {
        public string Code { get; set; }
    }
    /// <summary>
    /// No explicit values, so Administrator is 0, Editor 1 and Viewer 2; reordering the members
    /// changes the stored numbers.
    /// </summary>
    public enum UserRole
    {
        Administrator,
        Editor,
        Viewer,
    }

    /// <summary>
    /// Implicit values: WaitingConfirmation 0, Active 1, Inactive 2.
    /// </summary>
    public enum UserStatus
    {
        WaitingConfirmation,
        Active,
        Inactive
    }

    public class InviteCollaboratorUser
    {
        public UserRole Role { get; set; }
        public string Email { get; set; }
    }

    public class TurnsLoginResponse
    {
        public string Token { get; set; }
        public string NameBusiness { get; set; }
        public string SlugBusiness { get; set; }
        public int Role { get; set; }
    }


    public class SimpleLogin
    {
        public string Email { get; set; }
        public string Password { get; set; }
    }

    /// <summary>
    /// Inherits Email and Password, so a change request carries the existing Password field
    /// alongside NewPassword and Slug.
    /// </summary>
    public class ChangePassword : SimpleLogin
    {
        public string NewPassword { get; set; }
        public string Slug { get; set; }
    }


    public class CheckRegisterCode
    {
        public string Email { get; set; }
        public string Code { get; set; }

    }
}
