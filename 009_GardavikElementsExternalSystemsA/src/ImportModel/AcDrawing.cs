/*
 * Builds an import view over a DXF model. It wraps each layer with an index taken from name order,
 * wraps every block, and picks the window and door blocks by a substring in their names. Center
 * starts at the midpoint of the header extents. Process runs each building layer in SortNumber
 * order with GridLength, then moves Center to the middle of the combined bounds of the layers that
 * produced rooms. Turning ImportSubfaces or ImportRoomNames off clears the matching reference on
 * every layer.
 */
namespace Gardavik.Elements.ExternalSystems.AutoCad.ImportModel {
	using System.Collections.Generic;
	using System.Linq;
	using ExternalSystems.Shared3D;
	using WW.Cad.Model;
	using WW.Math;
	using Vector3D = Gardavik.Elements.ExternalSystems.Shared3D.Vector3D;

	public class AcDrawing {
		private bool _importSubfaces;
		private bool _importRoomNames;

		public DxfModel AcModel { get; private set; }

		public List<AcDrawingLayer> Layers { get; private set; }
		public Vector3D Center { get; private set; }
		public List<AcBlock> ChildFaceBlocks { get; private set; }
		public AcBlock WindowBlock { get; set; }
		public AcBlock DoorBlock { get; set; }
		public AcBlock PanelBlock { get; set; }
		public double UnitConversionFactor { get; private set; }
		public bool ImportSubfaces {
			get { return _importSubfaces; }
			set {
				_importSubfaces = value;
				// Only a false value clears the layer references. Setting the flag back to true
				// does not restore them.
				if( !_importSubfaces ) {
					foreach( var layer in Layers ) {
						layer.LayerWithWindowsAndDoors = null;
					}
				}
			}
		}
		public bool ImportRoomNames {
			get { return _importRoomNames; }
			set {
				_importRoomNames = value;
				if( !_importRoomNames ) {
					foreach( var layer in Layers ) {
						layer.LayerWithRoomNames = null;
					}
				}
			}
		}
		public double GridLength { get; set; } = ConnectedVectorCollection.DefaultGridLength;

		public AcDrawing( DxfModel dxfModel ) {
			this.AcModel = dxfModel;
			// Fixed factor, so 2500 drawing units become 2.5.
			this.UnitConversionFactor = 1.0 / 1000.0;
			WW.Math.Vector3D d = dxfModel.Header.ExtMax - dxfModel.Header.ExtMin;
			// Midpoint of the header extents with Z set to 0. For example, ExtMin (0,0) and ExtMax
			// (10000,6000) give (5000,3000,0). Process replaces this value when a building layer
			// yields rooms.
			this.Center = new Vector3D( dxfModel.Header.ExtMin.X + d.X / 2.0, dxfModel.Header.ExtMin.Y + d.Y / 2.0, 0 );
			this.Layers = new List<AcDrawingLayer>( dxfModel.Layers.Count );
			int layerCount = 0;
			// Indices follow alphabetical order: layers "B" and "A" get A=0 and B=1, whatever
			// their order in the model.
			foreach( var layer in dxfModel.Layers.OrderBy( l => l.Name ) ) {
				this.Layers.Add( new AcDrawingLayer( layerCount++, layer, this ) );
			}
			this.ChildFaceBlocks = new List<AcBlock>();
			foreach( var block in dxfModel.Blocks ) {
				AcBlock nextBlock = new AcBlock( block );
				this.ChildFaceBlocks.Add( nextBlock );
				// When several block names match, the last one enumerated wins. A name containing
				// both substrings makes that block both the window and the door block. PanelBlock
				// is never set here.
				if( block.Name.ToLower().Contains( "raam" ) ) {
					this.WindowBlock = nextBlock;
				}
				if( block.Name.ToLower().Contains( "deur" ) ) {
					this.DoorBlock = nextBlock;
				}
			}
		}

		public IOrderedEnumerable<AcDrawingLayer> GetOrderedBuildingLayers() {
			return this.Layers.Where( layer => layer.UseAsBuildingLayer ).OrderBy( layer => layer.SortNumber );
		}

		public bool TryGetPreviousBuildingLayer( AcDrawingLayer current, out AcDrawingLayer previousLayer ) {
			const double epsilon = 0.0001;
			previousLayer = null;
			// Takes the last building layer with a smaller SortNumber and stops at the first one
			// equal within epsilon. For sort numbers 1, 2, 3, current 3 gives 2, while current 1
			// returns false.
			foreach( var otherLayer in GetOrderedBuildingLayers() ) {
				if( current.SortNumber > otherLayer.SortNumber ) {
					previousLayer = otherLayer;
				}
				else if( System.Math.Abs( current.SortNumber - otherLayer.SortNumber ) < epsilon ) {
					break;
				}
			}
			return previousLayer != null;
		}

		/// <summary>
		/// Process all polygons to house areas
		/// </summary>
		public int Process() {
			Vector2D maxCorner = new Vector2D(double.MinValue, double.MinValue);
			Vector2D minCorner = new Vector2D(double.MaxValue, double.MaxValue);
			int accumulatedCount = 0;
			foreach( var layer in this.GetOrderedBuildingLayers() ) {
				// Bounds and Rooms are read after the layer's Process call, so they reflect this
				// run.
				accumulatedCount += layer.Process( this.GridLength );
				if( layer.Rooms.Count > 0 ) {
					// Corner1 is taken as the lower corner and Corner2 as the upper corner when
					// widening the union.
					minCorner.X = layer.Bounds.Corner1.X < minCorner.X ? layer.Bounds.Corner1.X : minCorner.X;
					minCorner.Y = layer.Bounds.Corner1.Y < minCorner.Y ? layer.Bounds.Corner1.Y : minCorner.Y;
					maxCorner.X = layer.Bounds.Corner2.X > maxCorner.X ? layer.Bounds.Corner2.X : maxCorner.X;
					maxCorner.Y = layer.Bounds.Corner2.Y > maxCorner.Y ? layer.Bounds.Corner2.Y : maxCorner.Y;
				}
			}
			// With no rooms at all the corners stay inverted and the header centre stays.
			if( minCorner.X <= maxCorner.X ) {
				Vector2D delta = maxCorner - minCorner;
				// For example, min (0,0) and max (8000,4000) give a Center of (4000,2000,0).
				this.Center = new Vector3D( minCorner.X + delta.X / 2, minCorner.Y + delta.Y / 2, 0 );
			}
			return accumulatedCount;
		}
	}
}
