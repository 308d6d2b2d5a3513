// Stand-in for WW.Cad.Model.Tables.DxfBlock of the WW.Cad library, which can't be had: a named block and its entities.
using WW.Cad.Model.Entities;

namespace WW.Cad.Model.Tables
{
    public class DxfBlock
    {
        public DxfBlock(string name)
        {
            Name = name;
        }

        public string Name { get; set; }

        public DxfEntityCollection Entities { get; } = new DxfEntityCollection();
    }
}
