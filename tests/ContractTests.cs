/*
 * Loads every type of the contract assembly, so any unresolvable type fails GetTypes. It gathers
 * their public methods' parameter and return types and checks that WPF and Windows Forms types
 * appear among them.
 */
using System.Linq;
using Xunit;

namespace Brimerel.MethodEditor.Link.Tests
{
    public class ContractTests
    {
        [Fact]
        public void EveryContractTypeAndSignatureLoads()
        {
            var types = typeof(IActivityNode).Assembly.GetTypes();
            var signatures = types.SelectMany(type => type.GetMethods())
                .SelectMany(method => method.GetParameters().Select(parameter => parameter.ParameterType).Concat(new[] { method.ReturnType }))
                .ToList();

            Assert.Contains(types, type => type.FullName == "Brimerel.MethodEditor.Link.Toolbox.Serialization.ISerializationAttributes");
            Assert.Contains(typeof(System.Windows.Rect), signatures);
            Assert.Contains(typeof(System.Windows.Forms.Control), signatures);
        }
    }
}
