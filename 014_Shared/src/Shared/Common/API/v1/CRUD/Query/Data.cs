/*
 * Defines the read queries for units of measure, products, packaging material allocations and
 * packaging material stock. Each query class nests a V1 class that holds a Response type derived
 * from BaseResponse, typed to the entity that query returns. For three queries, V1 also carries
 * the lookup key (ShortName or Id), so V1 itself serves as the request.
 * Read_PackagingMaterialStock instead keeps its input in a separate Request record.
 */
using Shared.Common.Entities;
using Shared.Common.API.v1.CRUD;
using Shared.Common.ValueObjects;
using Shared.Common;
using Shared.Domain;
using Shared.Common.Entities;
using Shared.Common.ValueObjects;
using Shared.Common.ValueObjects.ApplicationSettings;
using System;

namespace Shared.Common.API.v1.CRUD.Query
{
    // define all necessary classes here instead of defining them in separate files.
    // this way, we have quicker access to them when referencing

    public class Read_UOM
    {
        public class V1
        {
            public class Response : BaseResponse<Entities.UOM>
            {
                public Response() { }

                /// <summary>
                /// When only the entity is given, the reply carries MSG_SUCCESS and success true,
                /// so a failed reply must pass message and success explicitly.
                /// </summary>
                public Response(Entities.UOM? entity = null, string message = ApiResponse.MSG_SUCCESS, bool success = true)
                : base(entity, message, success) { }
            }

            /// <summary>
            /// The null! initializer only silences the nullable warning; callers must set ShortName
            /// before sending.
            /// </summary>
            public string ShortName { get; set; } = null!;
        }
    }

    public class Read_Product
    {
        public class V1
        {
            public class Response : BaseResponse<Entities.Product>
            {
                public Response() { }

                public Response(Entities.Product? entity = null, string message = ApiResponse.MSG_SUCCESS, bool success = true)
                : base(entity, message, success) { }
            }

            public int Id { get; set; }
        }
    }

    public class Read_PackagingMaterialAllocation
    {
        public class V1
        {
            public class Response : BaseResponse<Entities.PackagingMaterialAllocation>
            {
                public Response() { }

                public Response(Entities.PackagingMaterialAllocation? entity = null, string message = ApiResponse.MSG_SUCCESS, bool success = true)
                : base(entity, message, success) { }
            }

            public int Id { get; set; }
        }
    }
    public class Read_PackagingMaterialStock
    {
        /// <summary>
        /// This V1 is static, unlike the other three, so it cannot be the request itself; the
        /// nested Request record carries the input instead.
        /// </summary>
        public static class V1
        {
            public class Response : BaseResponse<ValueObjects.PackagingMaterialStockModel>
            {
                public Response() { }

                /// <summary>
                /// Only the entity is forwarded; the message and success state come from the base
                /// constructor.
                /// </summary>
                public Response(ValueObjects.PackagingMaterialStockModel entity)
                : base(entity) { }

            }
            public record Request
            {

                /// <summary>
                /// When the caller does not set ProductId, it defaults to the shared parameterless
                /// product id, 500001.
                /// </summary>
                public Int32 ProductId { get; set; } = Product.Parameterless.Id;
                public UOM.Key? UOM { get; set; } = null;
            }
        }

    }
}
