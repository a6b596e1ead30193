/*
 * Checks the class text from BLL_CodeBuild.Entity for three fields. It expects the namespace and
 * class header, a mapped C# type for typed fields, string for the field with no Type, and
 * lowercase backing fields with uppercase properties.
 */
using System.Collections.Generic;
using Code.BLL;
using Code.Entity;
using Xunit;

namespace Code.Tests
{
    public class EntityTests
    {
        [Fact]
        public void Entity_GivesOneTypedPropertyPerField()
        {
            List<Field> fields = new List<Field>
            {
                new Field { Name = "id", Type = "Int32" },
                new Field { Name = "price", Type = "Decimal" },
                new Field { Name = "name" }
            };
            string code = BLL_CodeBuild.Entity("Shop", "Goods", fields);
            Assert.Contains("namespace Shop\r\n{\r\n    public class Goods\r\n    {", code);
            // "id" with Type "Int32" must give an int backing field that keeps the name "id".
            Assert.Contains("private int id;", code);
            Assert.Contains("public int Id\r\n", code);
            Assert.Contains("public decimal Price\r\n", code);
            Assert.Contains("public string Name\r\n", code);
            Assert.Contains("get { return name; }", code);
            // Ascending IndexOf positions prove properties follow list order; the Contains checks
            // above ensure none is -1.
            Assert.True(code.IndexOf(" Id\r\n") < code.IndexOf(" Price\r\n") && code.IndexOf(" Price\r\n") < code.IndexOf(" Name\r\n"));
        }
    }
}
