/*
 * Maps the SysSvgIcon entity for EF Core onto the sys_svg_icon table, naming each listed
 * property's snake_case column, including the Data and Remark columns.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Sysato.Module.Sys.GraphQL.EntityTypeConfigurations;

public class SysSvgIconEntityTypeConfiguration : IEntityTypeConfiguration<Domain.SysSvgIcon>
{
    public void Configure(EntityTypeBuilder<Domain.SysSvgIcon> builder)
    {
        // Any property of SysSvgIcon not configured below keeps EF Core's default column naming.
        builder.ToTable("sys_svg_icon");
        builder.Property(x => x.Id).HasColumnName("id");
        builder.Property(x => x.Name).HasColumnName("name");
        builder.Property(x => x.Data).HasColumnName("data");
        builder.Property(x => x.CreatedAt).HasColumnName("created_at");
        builder.Property(x => x.Remark).HasColumnName("remark");
    }
}
