/*
 * Groups the wire types for the identity service and the generic reply shapes. Under
 * Identity.API.v1, Registry holds an account request: account credentials, personal names, and an
 * optional reference that says which kind of system, user or device it concerns. Login holds the
 * client device data sent with a login. ApiResponse supplies only message constants. Response adds
 * a single entity payload to it, and NestedResponse adds a second payload on top of that.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Text.Json;

namespace Shared.Common
{
    public class Identity
    {
        public enum Request
        {
            AccessTokenRequest,
            AccessRefreshTokenRequest
        }

        public enum Application
        {
            OMA,
            SHARED_Common
        }

        public static class API
        {
            public static class v1
            {
                public static class Registry
                {
                    public const String BasePath = "/Identity/v1/Registry";

                    public enum AccessRequestRelatedReferenceType
                    {
                        System,
                        User,
                        Device,
                        Other
                    }

                    public class Account
                    {
                        public String EmailAddress { get; set; } = default!;
                        public String Password { get; set; } = default!;
                    }

                    public class Personalia
                    {
                        public String FirstName { get; set; } = default!;
                        public String LastName { get; set; } = default!;
                        public String? FormerLastName { get; set; }
                        public String? BirthName { get; set; }

                        /// <summary>
                        /// Computed on each read as first and last name joined by one space; former
                        /// and birth names are never included.
                        /// </summary>
                        public String FullName => $"{FirstName} {LastName}";
                    }

                    public class AccessRequest
                    {
                        /// <summary>
                        /// ReferenceId and ReferenceType are both optional and are not checked
                        /// against each other.
                        /// </summary>
                        public String? ReferenceId { get; set; }
                        public AccessRequestRelatedReferenceType? ReferenceType { get; set; }
                        /// <summary>
                        /// Account and Personalia start as null despite default!, so callers must
                        /// assign them before the request is used.
                        /// </summary>
                        public Account Account { get; set; } = default!;
                        public Personalia Personalia { get; set; } = default!;
                    }
                }

                public static class Login
                {
                    public const String BasePath = "/Identity/v1/Login";
                    public class Client
                    {
                        /// <summary>
                        /// All three fields are nullable, so a login may send any mix of device id
                        /// and fingerprints.
                        /// </summary>
                        public Guid? PhysicalDeviceUUID { get; set; }
                        public String? FingerPrint { get; set; }
                        public String? FingerPrintFromPreviousLogin { get; set; }
                    }
                }
            }
        }
    }

    public class ApiResponse
    {
        public const String MSG_SUCCESS = "Request succeeded";
        public const String MSG_FAIL = "Request unsuccesful";
        public const String MSG_REF_NO_MATCH = "Received entity not matching the requested entity";
        public const String MSG_ENTITY_NOT_FOUND = "Could not find any matching entities";
    }

    /// <summary>
    /// The base class contributes only constants, so Entity is the only instance data in this
    /// reply.
    /// </summary>
    public class Response<TEntity> : ApiResponse
    {
        public TEntity Entity { get; set; } = default!;
    }

    /// <summary>
    /// NestedEntity, like Entity, starts as its type's default value until it is assigned.
    /// </summary>
    public class NestedResponse<TEntity, TNestedEntity> : Response<TEntity>
    {
        public TNestedEntity NestedEntity { get; set; } = default!;
    }

}
