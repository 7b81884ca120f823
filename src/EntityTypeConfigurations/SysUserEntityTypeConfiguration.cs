/*
 * Maps the SysUser entity for EF Core onto the sys_user table, pairing each listed property with a
 * snake_case column name, from the name fields through role, password, contact and status columns.
 * Only column names are set here; keys, types and relationships are left to EF Core conventions or
 * other configuration.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Sysato.Module.Sys.GraphQL.EntityTypeConfigurations;

public class SysUserEntityTypeConfiguration : IEntityTypeConfiguration<Domain.SysUser>
{
    public void Configure(EntityTypeBuilder<Domain.SysUser> builder)
    {
        // Properties of SysUser that are not listed below keep EF Core's default column naming.
        builder.ToTable("sys_user");
        builder.Property(x => x.Id).HasColumnName("id");
        builder.Property(x => x.Name).HasColumnName("name");
        // Multi-word properties such as NickName and RealName become underscore-separated columns
        // like nick_name and real_name.
        builder.Property(x => x.NickName).HasColumnName("nick_name");
        builder.Property(x => x.RealName).HasColumnName("real_name");
        // RoleId is mapped only as a plain column, role_id; no relationship to a role entity is
        // configured here.
        builder.Property(x => x.RoleId).HasColumnName("role_id");
        builder.Property(x => x.Password).HasColumnName("password");
        builder.Property(x => x.PasswordSalt).HasColumnName("password_salt");
        builder.Property(x => x.Avatar).HasColumnName("avatar");
        builder.Property(x => x.Phone).HasColumnName("phone");
        builder.Property(x => x.Remark).HasColumnName("remark");
        builder.Property(x => x.Status).HasColumnName("status");
        builder.Property(x => x.CreatedAt).HasColumnName("created_at");
    }
}
