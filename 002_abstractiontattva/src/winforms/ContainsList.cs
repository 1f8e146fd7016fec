/*
 * A plain list of ContainedItem values with no behaviour beyond List.
 */
namespace abstraction.tattva.winforms
{
    using System.Collections.Generic;

    using TW = abstraction.tattva.winforms;

    internal class ContainsList : List<ContainedItem>
    {
        public ContainsList()
        {
        }
    }
}
