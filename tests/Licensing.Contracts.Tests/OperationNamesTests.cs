/*
 * Reads the string constants of the operation and error code classes by reflection, then checks
 * their prefixes and that no operation name appears twice across LcOps, LcAdminOps and DgaOps.
 */
using System.Reflection;
using Xunit;

namespace GALTATEC.Licensing.Contracts.Tests
{
    public sealed class OperationNamesTests
    {
        /// <summary>
        /// IsLiteral keeps only const fields, and each one is cast to string.
        /// </summary>
        private static string[] Values(Type type) =>
            type.GetFields(BindingFlags.Public | BindingFlags.Static)
                .Where(f => f.IsLiteral)
                .Select(f => (string)f.GetRawConstantValue()!)
                .ToArray();

        [Fact]
        public void Admin_module_names_and_module_errors_carry_their_prefixes()
        {
            // Guards against Assert.All passing on an empty set.
            Assert.NotEmpty(Values(typeof(LcAdminOps)));
            Assert.All(Values(typeof(LcAdminOps)), v => Assert.StartsWith("admin_", v));
            Assert.All(Values(typeof(DgaOps)), v => Assert.StartsWith("dga_", v));
            Assert.All(Values(typeof(DgaErrorCode)), v => Assert.StartsWith("DGA_", v));
        }

        [Fact]
        public void No_operation_name_repeats_across_the_three_classes()
        {
            var names = Values(typeof(LcOps)).Concat(Values(typeof(LcAdminOps))).Concat(Values(typeof(DgaOps))).ToList();
            Assert.Contains(LcOps.CheckUpdate, names);
            // Duplicates are caught within a class as well as across classes, because all the
            // names are pooled first.
            Assert.Empty(names.GroupBy(n => n).Where(g => g.Count() > 1).Select(g => g.Key));
        }
    }
}
