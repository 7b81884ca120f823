/*
 * Unit tests of SysUser's password hashing and of SysFormItem's CopyFrom and Clone, run without
 * the host or database.
 */
using Sysato.Module.Sys.Domain;

namespace Sysato.Module.Sys.GraphQL.Tests;

public class DomainTests
{
    [Fact]
    public void ChangePassword_StoresTheHashOfTheRawPasswordWithANewSalt()
    {
        var user = new SysUser { Name = "alice" };

        user.ChangePassword("s3cret");
        var firstSalt = user.PasswordSalt;

        // The expected stored value is Base64 of SHA-256 over the UTF-8 bytes of raw password,
        // then user name, then the current salt.
        var expected = Convert.ToBase64String(System.Security.Cryptography.SHA256.HashData(
            System.Text.Encoding.UTF8.GetBytes("s3cret" + "alice" + firstSalt)));
        Assert.Equal(expected, user.Password);
        Assert.Equal(user.HashPassword("s3cret"), user.Password);
        Assert.NotEqual(user.HashPassword("other"), user.Password);

        // The same password again must draw a new salt, yet HashPassword still matches, as it uses
        // whatever salt is now stored.
        user.ChangePassword("s3cret");
        Assert.NotEqual(firstSalt, user.PasswordSalt);
        Assert.Equal(user.HashPassword("s3cret"), user.Password);
    }

    [Fact]
    public void CopyFromAndClone_CopyKeysOnlyWithCopyAll()
    {
        var source = new SysFormItem { Id = 5, CreatedAt = new DateTime(2020, 1, 2), Name = "age", FormId = 3, Label = "Age", Editable = true, SortIndex = 4 };

        var copy = new SysFormItem { Id = 9 };
        copy.CopyFrom(source);
        var clone = source.Clone();
        foreach (var item in new[] { copy, clone })
        {
            Assert.Equal(("age", 3L, "Age", true, 4), (item.Name, item.FormId, item.Label, item.Editable, item.SortIndex));
        }
        // Without copyAll the keys stay out: copy keeps its own Id 9 and default CreatedAt, and
        // clone gets 0 and default.
        Assert.Equal((9L, default(DateTime)), (copy.Id, copy.CreatedAt));
        Assert.Equal((0L, default(DateTime)), (clone.Id, clone.CreatedAt));

        // With copyAll, Id 5 and CreatedAt come across as well.
        copy.CopyFrom(source, copyAll: true);
        var fullClone = source.Clone(copyAll: true);
        Assert.Equal((5L, source.CreatedAt), (copy.Id, copy.CreatedAt));
        Assert.Equal((5L, source.CreatedAt, true), (fullClone.Id, fullClone.CreatedAt, fullClone.Editable));
    }
}
