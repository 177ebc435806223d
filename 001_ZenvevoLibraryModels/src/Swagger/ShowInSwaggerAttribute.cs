/*
 * Attribute that stores the role names it is given; with no arguments, Roles is an empty array.
 */
using System;

namespace Zenvevo.Library.Models.Swagger
{
    public class ShowInSwaggerAttribute : Attribute
    {
        public string[] Roles { get; }

        public ShowInSwaggerAttribute(params string[] roles)
        {
            Roles = roles;
        }
    }
}
