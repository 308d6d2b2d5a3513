/*
 * Wraps a DXF block definition and collects its attribute definitions in entity order. It also
 * picks out the height and vertical-offset attributes by a substring in their lower-cased tag.
 */
namespace Gardavik.Elements.ExternalSystems.AutoCad.ImportModel {
	using System.Collections.Generic;
	using WW.Cad.Model.Entities;
	using WW.Cad.Model.Tables;

	public class AcBlock  {
		public DxfBlock Source { get; private set; }
		/// <summary>
		/// Read from Source on each access, so it follows the wrapped block's current name.
		/// </summary>
		public string Name { get { return Source.Name; } }
		public List<DxfAttributeDefinition> Attributes { get; private set; }
		public DxfAttributeDefinition HeightAttribute { get; set; }
		public DxfAttributeDefinition VerticalOffsetAttribute { get; set; }

		public AcBlock( DxfBlock dxfBlock ) {
			this.Source = dxfBlock;
			this.Attributes = new List<DxfAttributeDefinition>();
			foreach( DxfEntity entity in dxfBlock.Entities ) {
				if( entity is DxfAttributeDefinition ) {
					DxfAttributeDefinition att = (DxfAttributeDefinition)entity;
					this.Attributes.Add( att );
					
					// If several tags match, the last one in entity order wins. A tag that
					// contains both substrings sets both properties to the same attribute.
					if( att.TagString.ToLower().Contains( "hoog" ) ) {
						this.HeightAttribute = att;
					}

					if( att.TagString.ToLower().Contains( "offs" ) ) {
						this.VerticalOffsetAttribute = att;
					}
				}
			}
		}
	}
}
