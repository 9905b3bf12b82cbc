// Stand-in for Volo.Abp.EntityFrameworkCore (not served here): only the members this project calls.
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Volo.Abp.EntityFrameworkCore.Modeling;

public static class ModelBuilderExtensions
{
    // The base class's Id is the key, and the code, not the database, gives its value.
    public static void ConfigureByConvention(this EntityTypeBuilder b)
    {
        b.HasKey("Id");
        b.Property("Id").ValueGeneratedNever();
    }
}
