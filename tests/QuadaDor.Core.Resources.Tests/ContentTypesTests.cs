/*
 * Checks the content_types resource accessors against MIME-style values: one test compares named
 * properties with expected strings, the other reflects over every public static string property
 * and gathers the names whose value fails a type/subtype pattern.
 */
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using Xunit;

namespace QuadaDor.Core.Resources.Tests
{
    public class ContentTypesTests
    {
        [Fact]
        public void TypedPropertiesReadTheEmbeddedResource()
        {
            Assert.Equal("application/pdf", content_types.pdf);
            Assert.Equal("text/html", content_types.html);
            Assert.Equal("application/zip", content_types.zip);
            Assert.Equal("x-world/x-3dmf", content_types._3dm);
            Assert.Equal("application/java", content_types._class);
            Assert.Equal("text/x-c", content_types.c__);
            Assert.Equal("image/jpeg", content_types.jfif_tbnl);
            Assert.Equal("image/png", content_types.x_png);
        }

        [Fact]
        public void EveryPropertyHasAContentType()
        {
            // Filtering on string type skips non-string members such as ResourceManager; a null
            // value becomes empty and fails, while "text/x-c" passes with one slash between runs
            // of word characters, dots, plus signs and hyphens.
            var missing = typeof(content_types)
                .GetProperties(BindingFlags.Public | BindingFlags.Static)
                .Where(p => p.PropertyType == typeof(string))
                .Where(p => !Regex.IsMatch((string)p.GetValue(null) ?? "", @"^[\w.+-]+/[\w.+-]+$"))
                .Select(p => p.Name)
                .ToList();

            Assert.Empty(missing);
        }
    }
}
