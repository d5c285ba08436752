/*
 * A name and integer value pair; the empty constructor allows setting properties later, and the
 * debugger shows both values.
 */
using System.Diagnostics;

namespace DalraRo.Integrations.BaseLinker.Entities
{
    [DebuggerDisplay("Name, Value => {Name}, {Value}")]
    public class TaxRate
    {
        public string Name { get; set; }

        public int Value { get; set; }

        public TaxRate()
        {
        }

        public TaxRate(string name, int value)
        {
            Name = name;
            Value = value;
        }
    }
}
