/*
 * Maps the SysShippingCompany entity for EF Core onto the sys_shipping_company table, giving each
 * listed property an explicit snake_case column name.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Sysato.Module.Sys.GraphQL.EntityTypeConfigurations;

public class SysShippingCompanyEntityTypeConfiguration : IEntityTypeConfiguration<Domain.SysShippingCompany>
{
    public void Configure(EntityTypeBuilder<Domain.SysShippingCompany> builder)
    {
        // Properties not listed here keep EF Core's default column naming.
        builder.ToTable("sys_shipping_company");
        builder.Property(x => x.Id).HasColumnName("id");
        builder.Property(x => x.Name).HasColumnName("name");
        builder.Property(x => x.IsEnabled).HasColumnName("is_enabled");
        builder.Property(x => x.CreatedAt).HasColumnName("created_at");
    }
}
