// Stand-in for WW.Cad.Model.Entities.DxfEntity and DxfEntityCollection of the WW.Cad library, which can't be had.
using System.Collections.Generic;
using WW.Cad.Model.Tables;

namespace WW.Cad.Model.Entities
{
    public abstract class DxfEntity
    {
        public DxfLayer Layer { get; set; }

        public EntityColor Color { get; set; } = EntityColor.ByLayer;

        public bool Visible { get; set; } = true;

        public short LineWeight { get; set; }
    }

    public class DxfEntityCollection : List<DxfEntity>
    {
    }
}
