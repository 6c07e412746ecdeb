using System.Linq;
using Microsoft.EntityFrameworkCore;
using Shared.Common.Entities;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Shared.Common.Enums;
using Data.Context.ValueConverters;


namespace Data.Context.Configurations
{
    #region Product
    internal class ProductConfiguration : BaseEntityConfiguration<Product>
    {
        private const string Active = "IsDeleted = 0";
        public override void Configure(EntityTypeBuilder<Product> builder)
        {
            base.Configure(builder);
            builder.ToTable(nameof(Product) + 's');

            builder.Property(p => p.ProductTypeId).IsRequired();            

            builder.Property(p => p.UOMId).IsRequired();
            builder.Property(p => p.StockTrackingTypeId).IsRequired();

            builder.Property(p => p.CanBePurchased).HasDefaultValue(true);
            builder.Property(p => p.CanBeSold).HasDefaultValue(true);
            builder.Property(x => x.Reference).HasMaxLength(100);


            // ========== FILTERED INDEXES ON PRODUCTS ==========
            var table = builder.Metadata.GetTableName() ?? nameof(Product);
            builder.HasIndex(e => e.Reference, "IX_" + table + "_Active_Reference")
                .HasFilter(Active);


            builder.HasIndex(x => new { x.ProductTypeId, x.Id },
        "IX_Products_Active_ProductType")
    .HasFilter(Active)
    .IncludeProperties(x => new { x.UOMId, x.EggDefectId, x.OperationalUOMId });

            builder.HasIndex(x => new { x.EggDefectId, x.Id },
            "IX_Products_Active_EggDefect")
                .HasFilter(Active)
                .IncludeProperties(x => new { x.UOMId, x.ProductTypeId, x.OperationalUOMId });

            builder.HasIndex(x => new { x.OperationalUOMId, x.Id },
                    "IX_Products_Active_OperationalUOM")
                .HasFilter(Active)
                .IncludeProperties(x => new { x.UOMId, x.ProductTypeId, x.EggDefectId });

            builder.HasIndex(p => p.GTIN, "IX_Products_Active_GTIN")
           .HasFilter(Active + " AND GTIN IS NOT NULL");


            builder.HasIndex(p => new { p.IsActive, p.Reference }, "IX_Products_Active_IsActive_Reference").HasFilter(Active);
            builder.HasIndex(p => new { p.CanBePurchased, p.Reference }, "IX_Products_Active_CanBePurchased_Reference").HasFilter(Active);
            builder.HasIndex(p => new { p.CanBeSold, p.Reference }, "IX_Products_Active_CanBeSold_Reference").HasFilter(Active);

            builder.HasIndex(p => new { p.EggGradeId, p.Id }, "IX_Products_Active_EggGrade")
                .HasFilter(Active + " AND EggGradeId IS NOT NULL")
                .IncludeProperties(p => new { p.Reference, p.ProductTypeId, p.UOMId });

            builder.HasIndex(p => new { p.EggProductionSystemId, p.Id }, "IX_Products_Active_EggProductionSystem")
                .HasFilter(Active + " AND EggProductionSystemId IS NOT NULL")
                .IncludeProperties(p => new { p.Reference, p.ProductTypeId, p.UOMId });

            builder.HasIndex(p => new { p.StockTrackingTypeId, p.Id }, "IX_Products_Active_StockTrackingType")
                .HasFilter(Active + " AND StockTrackingTypeId IS NOT NULL")
                .IncludeProperties(p => new { p.Reference, p.ProductTypeId, p.UOMId });

            builder.HasIndex(p => new { p.UOMId, p.Id }, "IX_Products_Active_UOM")
                .HasFilter(Active + " AND UOMId IS NOT NULL")
                .IncludeProperties(p => new { p.Reference, p.ProductTypeId });

            builder.HasIndex(p => new { p.ProductTypeId, p.IsActive, p.Reference }, "IX_Products_Active_ProductType_IsActive_Reference").HasFilter(Active);

            // Conversions
            builder.Property(c => c.BestBeforeDateRequirement).HasConversion(new EnumStringConverter<PropertyRequirement>(PropertyRequirement.None)).IsRequired();
            builder.Property(c => c.EggProducerCodeRequirement).HasConversion(new EnumStringConverter<PropertyRequirement>(PropertyRequirement.None)).IsRequired();
            builder.Property(c => c.EggProductionSystemRequirement).HasConversion(new EnumStringConverter<PropertyRequirement>(PropertyRequirement.None)).IsRequired();
            builder.Property(c => c.LayDateRequirement).HasConversion(new EnumStringConverter<PropertyRequirement>(PropertyRequirement.None)).IsRequired();
            builder.Property(c => c.ProductionDateRequirement).HasConversion(new EnumStringConverter<PropertyRequirement>(PropertyRequirement.None)).IsRequired();


            // --- One-to-Many Relationships from Product ---
            builder.HasMany(p => p.BOMs) // Product has many BOMs
                .WithOne() // BOM does not have a navigation property back to Product
                .HasForeignKey(p => p.ProductId)
                .OnDelete(DeleteBehavior.NoAction);


            // --- Existing Relationships from Product ---

            // Many Products belong to One ProductType
            builder.HasOne(p => p.ProductType)
                .WithMany() // ProductType has no collection of Products
                .HasForeignKey(p => p.ProductTypeId)
                .OnDelete(DeleteBehavior.NoAction);

            // Many Products belong to One EggGrade
            builder.HasOne(p => p.EggGrade)
                .WithMany(eg => eg.Products)
                .HasForeignKey(eg => eg.EggGradeId)
                .OnDelete(DeleteBehavior.NoAction);

            builder.HasOne(p => p.EggProductionSystem)
                .WithMany(eps => eps.Products)
                .HasForeignKey(eg => eg.EggProductionSystemId)
                .OnDelete(DeleteBehavior.NoAction);

            builder.HasOne(p => p.EggDefect)
                .WithMany()
                .HasForeignKey(p => p.EggDefectId).OnDelete(DeleteBehavior.NoAction);

            // One Product can have many ProductSupplier relationships

            builder.HasMany(p => p.ProductSuppliers)
                .WithOne(ps => ps.Product) // Explicitly define the inverse navigation from ProductSupplier
                .HasForeignKey(p => p.ProductId)
                .OnDelete(DeleteBehavior.NoAction);            

            // One Product can have many ProductUom relationships
            builder.HasMany(p => p.ProductUoms)
                .WithOne(ps => ps.Product) // Explicitly define the inverse navigation from ProductUom
                .HasForeignKey(p => p.ProductId)
                .OnDelete(DeleteBehavior.NoAction);

            
            // One Product can have many ProductEggSizeMapping relationships
            builder.HasMany(p => p.ProductEggSizeMappings)
                .WithOne() // ProductEggSizeMapping does not have a navigation property back to Product
                .HasForeignKey(p => p.ProductId)
                .OnDelete(DeleteBehavior.NoAction);

            // One Product can have many ProductHandlingUnitTypeMapping relationships
            builder.HasMany(p => p.ProductHandlingUnitTypeMappings)
                .WithOne(phutm => phutm.Product) // Explicitly define the inverse navigation from ProductHandlingUnitTypeMapping
                .HasForeignKey(p => p.ProductId)
                .OnDelete(DeleteBehavior.NoAction);

            // Many Products belong to One StockTrackingType
            builder.HasOne(p => p.StockTrackingType) // Define navigation from Product to StockTrackingType
                .WithMany() // StockTrackingType does not have a navigation property back to Product
                .HasForeignKey(p => p.StockTrackingTypeId) // Use the StockTrackingTypeId property in Product
                .OnDelete(DeleteBehavior.NoAction);

            // --- Relationships to UOM and PackagingMaterialType from Product ---

            builder.HasOne(p => p.DefaultPurchaseUOM)
                .WithMany() // No inverse collection on UOM for this relationship
                .HasForeignKey(p => p.DefaultPurchaseUOMId)
                .OnDelete(DeleteBehavior.NoAction);

            builder.HasOne(p => p.DefaultSalesUOM)
                .WithMany() // No inverse collection on UOM for this relationship
                .HasForeignKey(p => p.DefaultSalesUOMId)
                .OnDelete(DeleteBehavior.NoAction);

            builder.HasOne(p => p.PackagingMaterialType)
                .WithMany() // No inverse collection on PackagingMaterialType for this relationship
                .HasForeignKey(p => p.PackagingMaterialTypeId)
                .OnDelete(DeleteBehavior.NoAction);
            #region One-to-Many Relationships from Product

            builder.HasMany(p => p.PackSpecProducts) // Product has a collection of PackSpecProduct
                .WithOne(psp => psp.Product) // PackSpecProduct has a navigation property back to Product
                .HasForeignKey(psp => psp.ProductId)
                .OnDelete(DeleteBehavior.NoAction);

            builder.HasMany(p => p.ProductPackagings) // Product has a collection of ProductPackaging
               .WithOne(psp => psp.Product) // ProductPackaging has a navigation property back to Product
               .HasForeignKey(psp => psp.ProductId)
               .OnDelete(DeleteBehavior.NoAction);


            builder.HasMany(p => p.EggGraderProductMappings) // Product has a collection of EggGraderProductMapping
             .WithOne(egpm => egpm.Product) // EggGraderProductMapping has a navigation property back to Product
             .HasForeignKey(egpm => egpm.ProductId)
             .OnDelete(DeleteBehavior.NoAction);


            #endregion



        }
    }
    #endregion

    #region ProductEggSizeMapping
    internal class ProductEggSizeMappingConfiguration : BaseEntityConfiguration<ProductEggSizeMapping>
    {
        public override void Configure(EntityTypeBuilder<ProductEggSizeMapping> builder)
        {
            base.Configure(builder);

            builder.Property(e => e.ProductId).IsRequired();
            builder.Property(e => e.EggSizeId).IsRequired();
            builder.HasIndex(pesm => new { pesm.ProductId, pesm.EggSizeId },"UX_ProductEggSizeMappings_Active_Product_EggSize")
                .IsUnique().HasFilter("IsDeleted = 0"); // Filtered: a product may re-map to an egg size after soft delete

            builder.HasIndex(pesm => new { pesm.EggSizeId, pesm.ProductId },"IX_ProductEggSizeMappings_Active_EggSize_Product")
                .HasFilter("IsDeleted = 0");

            builder.HasOne(c => c.EggSize)
                .WithMany() // EggSize does not have a navigation property back to ProductEggSizeMapping
                .HasForeignKey(c=>c.EggSizeId)
                .OnDelete(DeleteBehavior.NoAction);
          
        }
    }
    #endregion

    #region ProductHandlingUnitTypeMapping   
    internal class ProductHandlingUnitTypeMappingConfiguration : BaseEntityConfiguration<ProductHandlingUnitTypeMapping>
    {
        public override void Configure(EntityTypeBuilder<ProductHandlingUnitTypeMapping> builder)
        {
            base.Configure(builder);

            builder.Property(e => e.ProductId).IsRequired();
            builder.Property(e => e.HandlingUnitTypeId).IsRequired();                                  

            builder.Property(e => e.UOMId).IsRequired();            
            builder.Property(d => d.Quantity).HasPrecision(18, 6).HasColumnType("NUMERIC");
            builder.HasIndex(phtm => new { phtm.ProductId, phtm.HandlingUnitTypeId }, "UX_ProductHandlingUnitTypeMappings_Active_Product_HandlingUnitType")
                .IsUnique().HasFilter("IsDeleted = 0");

            builder.HasIndex(phtm => new { phtm.HandlingUnitTypeId, phtm.ProductId }, "IX_ProductHandlingUnitTypeMappings_Active_HandlingUnitType_Product")
            .HasFilter("IsDeleted = 0");
            builder.HasOne(c => c.UOM)
                .WithMany() // UOM does not have a navigation property back to ProductHandlingUnitTypeMapping
                .HasForeignKey( c => c.UOMId)
                .OnDelete(DeleteBehavior.NoAction);
         

            builder.HasOne(c => c.HandlingUnitType)
                .WithMany() // HandlingUnitType does not have a navigation property back to ProductHandlingUnitTypeMapping
                .HasForeignKey(c=>c.HandlingUnitTypeId)
                .OnDelete(DeleteBehavior.NoAction);
           
        }
    }
    #endregion
}
