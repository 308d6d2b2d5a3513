/*
 * Builds the storey cells of a house whose roof has one ridge and eaves that may sit at different
 * heights, stacking an optional ground-floor box, an optional middle cell and a top cell under the
 * ridge. The zHeight array holds the floor, start-side eave, ridge and end-side eave heights. The
 * xDimension and yDimension pairs hold the current footprint. The middle cell reads these values
 * and then rewrites them so the top cell starts on its ceiling. For each cell the code picks one
 * of four cases, depending on which eave heights match the floor within 0.0001, and one of two
 * ridge orientations. It then creates vertices, rotates them by OrientationAngle, builds faces
 * with CreateMainFace and passes roof planes to RoofSupplements. Each finished cell is added to
 * Geometry and _cells and named from its position in _cells.
 */
using System;
using WW.Math;
using WW.Cad.Model;
using WW.Cad.Model.Entities;
using WW.Cad.Model.Tables;
using Gardavik.NuoGui.DomainModel;
using Gardavik.NuoGui.DomainModel.Helpers.Mathematics;
using Gardavik.NuoGui.DomainModel.GeometryModel;
using Gardavik.NuoGui.DomainModel.Components;
using Gardavik.NuoGui.DomainModel.QuantityTypeModel;


namespace Gardavik.NuoGui.Wizards.Library
{
#pragma warning disable CS1591 // Fehlender Código-Kommentar, veröffentlichter, sichtbarer Typ oder Element
	public partial class Wizard2Geometry
	{

        /// <summary>
		/// This method converts the domain model of the NuoGui geometry to the cad model of the AutoCad.
		/// This method creates an asymmetrical saddleback roof with dormers.
		/// </summary>
		private void ConvertAsymmetricalSlantingRoofHouse()
		{
			// Holds the middle cell first and is then reassigned to the top cell, so each cell
			// must be added to Geometry and _cells before the reassignment.
			Cell cell0;
			// Set twice, once against the middle cell's floor and once against the top cell's
			// floor after zHeight has been updated.
			bool sameHeightsOfLeftAndMiddleVertices, sameHeightsOfRightAndMiddleVertices;

			// z-direction height array of all vertices
			double[] zHeight = new double[] { 0, HouseData.Height1, HouseData.Height, HouseData.Height2 };

			// initial dimension values of the first cell
			double xDimensionStart = 0;
			// The footprint starts as the full Width by Depth rectangle with its corner at the
			// origin, before rotation. A middle cell with a sloped side narrows it so the top cell
			// sits exactly on that cell's ceiling.
			double xDimensionEnd = HouseData.Width;
			double yDimensionStart = 0;
			double yDimensionEnd = HouseData.Depth;

			// first define all cells with less than 3 floors (FirstFloorStories = 1 or 2)
			if (HouseData.Storeys > 1)
			{
				// With two or more storeys, a box from height 0 to HeightFirstStorey covers the
				// full footprint. It is named with _cells.Count+1, the position it takes as the
				// next entry.
				CreateRectangleCell(Properties.Resources.Room + (_cells.Count+1).ToString(),
									0,
									HouseData.Width,
									0,
									HouseData.Depth,
									0,
									HouseData.HeightFirstStorey);
				// From here on the next floor is the top of that box, so the eave comparisons
				// below are made against HeightFirstStorey instead of 0.
				zHeight[0] = HouseData.HeightFirstStorey;

				// first floor is an extra cell only for houses with 3 storeys
				if (HouseData.Storeys > 2)
				{
					// The middle cell's floor spans the full footprint at HeightFirstStorey. Its
					// ceiling and side walls depend on how the two eave heights compare with that
					// floor.
					cell0 = new Cell(Geometry);

					// create the four vertices for the cell and add them to the geometry
					Vertex coord0 = new Vertex(Geometry,
											   (LengthInMeter)xDimensionStart,
											   (LengthInMeter)yDimensionStart,
											   (LengthInMeter)zHeight[0]);
					// Corners run around the footprint: coord0 is at start x and start y, coord1
					// at start x and end y, coord2 at end x and end y, coord3 at end x and start
					// y. Every face below is built from this order, and the ceiling corners follow
					// the same order.
					Vertex coord1 = new Vertex(Geometry,
											   (LengthInMeter)xDimensionStart,
											   (LengthInMeter)yDimensionEnd,
											   (LengthInMeter)zHeight[0]);
					Vertex coord2 = new Vertex(Geometry,
											   (LengthInMeter)xDimensionEnd,
											   (LengthInMeter)yDimensionEnd,
											   (LengthInMeter)zHeight[0]);
					Vertex coord3 = new Vertex(Geometry,
											   (LengthInMeter)xDimensionEnd,
											   (LengthInMeter)yDimensionStart,
											   (LengthInMeter)zHeight[0]);

					// rotate the room due to the orientation angle
					RotateVertices(HouseData.OrientationAngle, coord0, coord1, coord2, coord3);

					// create the faces of the floor
					CreateMainFace(cell0, coord0, coord1, coord2, coord3);

					// calculate if height reference values are equal or not
					// compare with threshold limit:  0,004cm is not important for the height
					sameHeightsOfLeftAndMiddleVertices = Math.Abs(zHeight[0] - zHeight[1]) < 0.0001;
					// Index 1 is the eave on the start side (left, or front when the ridge runs
					// along x) and index 3 is the eave on the end side. A difference under 0.0001
					// counts as equal, which means that side's roof slope starts right at this
					// cell's floor.
					sameHeightsOfRightAndMiddleVertices = Math.Abs(zHeight[0] - zHeight[3]) < 0.0001;


					// The branches are tested in this order, so when both sides match the first
					// branch wins. The one-sided branches therefore only see cases where the other
					// side differs.
					if (sameHeightsOfLeftAndMiddleVertices & sameHeightsOfRightAndMiddleVertices)
					{
						/*******************************************************************************
						 ** All reference heights are the same! ****************************************
						 *******************************************************************************/
						double zHeightMiddle = zHeight[1] + ((zHeight[2] - zHeight[1]) / 2);

						// With the ridge along y, both slopes rise from the x start and x end
						// walls toward x = DistanceToRidge. The ceiling at half the roof height is
						// pulled inward in x on both sides.
						if (HouseData.RidgeInLengthDirection)
						{
							// solve the problem with the tangent and the sinus and the cosinus
							Vector3D vec0 = new Vector3D((HouseData.DistanceToRidge - xDimensionStart), 0,
														  zHeight[2] - zHeight[0]);
							// vec0 runs from the left eave up to the ridge and vec1 lies flat
							// along x, so the angle between them is the left roof pitch. The rise
							// divided by the tangent of that angle is the horizontal inset.
							Vector3D vec1 = new Vector3D((xDimensionEnd - xDimensionStart), 0, 0);
							// Example: Width 10, DistanceToRidge 4, floor and eaves at 3 and ridge
							// at 7 give zHeightMiddle 5. vec0 is (4,0,4), so the pitch is 45
							// degrees and its tangent is 1. The left ceiling edge therefore lands
							// at x = 2 / 1 = 2.
							double xDeltaToLeftFirstFloorMiddle = (zHeightMiddle - zHeight[0]) / Math.Tan(vec0.Angle(vec1));

							// solve the problem with the tangent and the sinus and the cosinus
							vec0 = new Vector3D((HouseData.DistanceToRidge - xDimensionEnd), 0,
														  zHeight[2] - zHeight[0]);
							// Pointing vec1 toward the start wall makes the measured angle the
							// right-hand pitch, even though vec0 has a negative x part here.
							vec1 = new Vector3D((xDimensionStart - xDimensionEnd), 0, 0);
							// Same example on the right: the slope is atan(4/6), so the inset is 2
							// / 0.667 = 3. xDimensionEnd is 10, giving an edge at
							// x 7. The ceiling therefore spans from x 2 to x 7.
							double xDeltaToRightFirstFloorMiddle = xDimensionEnd - ((zHeightMiddle - zHeight[0]) / Math.Tan(vec0.Angle(vec1)));

							// create the four first floor cell vertices for the cell and add them to the geometry
							Vertex coordMiddle0 = new Vertex(Geometry,
															(LengthInMeter)xDeltaToLeftFirstFloorMiddle,
															(LengthInMeter)yDimensionStart,
															(LengthInMeter)zHeightMiddle);
							Vertex coordMiddle1 = new Vertex(Geometry,
															(LengthInMeter)xDeltaToLeftFirstFloorMiddle,
															(LengthInMeter)yDimensionEnd,
															(LengthInMeter)zHeightMiddle);
							Vertex coordMiddle2 = new Vertex(Geometry,
															(LengthInMeter)xDeltaToRightFirstFloorMiddle,
															(LengthInMeter)yDimensionEnd,
															(LengthInMeter)zHeightMiddle);
							Vertex coordMiddle3 = new Vertex(Geometry,
															(LengthInMeter)xDeltaToRightFirstFloorMiddle,
															(LengthInMeter)yDimensionStart,
															(LengthInMeter)zHeightMiddle);

							// coord0 to coord3 were already rotated above, so only the new ceiling
							// corners are passed here. The same split between old and new vertices
							// is kept in every branch.
							RotateVertices(HouseData.OrientationAngle, coordMiddle0, coordMiddle1, coordMiddle2, coordMiddle3);

							// The face on the x start side climbs along the slope from the floor
							// edge to the ceiling edge, forming the left roof plane. The left
							// dormer is attached to the same four vertices.
							CreateMainFace(cell0, coord0, coordMiddle0, coordMiddle1, coord1);
							// Dormers marked for floor 1 go on this middle cell; dormers for floor
							// 2 are checked when the top cell is built.
							if (HouseData.DormerLeft && HouseData.DormerLeftOnFloor == 1)
							{
								RoofSupplements(cell0, Side.Left, coord0, coordMiddle0, coordMiddle1, coord1);
							}
							// The faces at y end and y start join the full-width floor edge to the
							// narrower ceiling edge, giving trapezoidal gable walls.
							CreateMainFace(cell0, coord1, coordMiddle1, coordMiddle2, coord2);
							CreateMainFace(cell0, coord2, coordMiddle2, coordMiddle3, coord3);
							if (HouseData.DormerRight && HouseData.DormerRightOnFloor == 1)
							{
								RoofSupplements(cell0, Side.Right, coord2, coordMiddle2, coordMiddle3, coord3);
							}
							CreateMainFace(cell0, coord3, coordMiddle3, coordMiddle0, coord0);
							// The ceiling lists its corners in the reverse order of the floor face
							// (0,3,2,1 instead of 0,1,2,3), so the two horizontal faces wind in
							// opposite directions.
							CreateMainFace(cell0, coordMiddle0, coordMiddle3, coordMiddle2, coordMiddle1);

							// The top cell is built on this ceiling, so its footprint shrinks to
							// the ceiling's x range. In the example above this is x 2 to 7, and y
							// is unchanged.
							xDimensionStart = xDeltaToLeftFirstFloorMiddle;
							xDimensionEnd = xDeltaToRightFirstFloorMiddle;
						}
						else
						{
							// solve the problem with the tangent and the sinus and the cosinus
							Vector3D vec0 = new Vector3D(0, (HouseData.DistanceToRidge - yDimensionStart), zHeight[2] - zHeight[0]);
							// This is the same construction turned by 90 degrees: the slopes rise
							// from y start and y end toward y = DistanceToRidge. vec1 has zero
							// height because zHeight[0] - zHeight[0] is 0.
							Vector3D vec1 = new Vector3D(0, (yDimensionEnd - yDimensionStart), zHeight[0] - zHeight[0]);
							// With yDimensionStart at 0, the front inset is used directly as the y
							// coordinate of the front ceiling edge.
							double yDeltaToLeftFirstFloorMiddle = (zHeightMiddle - zHeight[0]) / Math.Tan(vec0.Angle(vec1));

							// solve the problem with the tangent and the sin and the cos
							vec0 = new Vector3D(0, (HouseData.DistanceToRidge - yDimensionEnd), zHeight[2] - zHeight[0]);
							vec1 = new Vector3D(0, (yDimensionStart - yDimensionEnd), zHeight[0] - zHeight[0]);
							// Here the ridge runs along x and the roof slopes along y. The rear
							// edge is measured back from yDimensionEnd, mirroring the right-hand x
							// case.
							double yDeltaToRightFirstFloorMiddle = yDimensionEnd - ((zHeightMiddle - zHeight[0]) / Math.Tan(vec0.Angle(vec1)));

							// create the four first floor cell vertices for the cell and add them to the geometry
							Vertex coordMiddle0 = new Vertex(Geometry,
															(LengthInMeter)xDimensionStart,
															(LengthInMeter)yDeltaToLeftFirstFloorMiddle,
															(LengthInMeter)zHeightMiddle);
							// The ceiling keeps the full x range and is narrowed in y.
							// coordMiddle0 and coordMiddle3 lie on the front edge, and
							// coordMiddle1 and coordMiddle2 lie on the rear edge.
							Vertex coordMiddle1 = new Vertex(Geometry,
															(LengthInMeter)xDimensionStart,
															(LengthInMeter)yDeltaToRightFirstFloorMiddle,
															(LengthInMeter)zHeightMiddle);
							Vertex coordMiddle2 = new Vertex(Geometry,
															(LengthInMeter)xDimensionEnd,
															(LengthInMeter)yDeltaToRightFirstFloorMiddle,
															(LengthInMeter)zHeightMiddle);
							Vertex coordMiddle3 = new Vertex(Geometry,
															(LengthInMeter)xDimensionEnd,
															(LengthInMeter)yDeltaToLeftFirstFloorMiddle,
															(LengthInMeter)zHeightMiddle);

							RotateVertices(HouseData.OrientationAngle, coordMiddle0, coordMiddle1, coordMiddle2, coordMiddle3);

							// Here the faces at x start and x end are the gables. The y end and y
							// start faces are the rear and front roof planes, which receive the
							// rear and front dormers.
							CreateMainFace(cell0, coord0, coordMiddle0, coordMiddle1, coord1);
							CreateMainFace(cell0, coord1, coordMiddle1, coordMiddle2, coord2);
							if (HouseData.DormerRear && HouseData.DormerRearOnFloor == 1)
							{
								RoofSupplements(cell0, Side.Rear, coord1, coordMiddle1, coordMiddle2, coord2);
							}
							CreateMainFace(cell0, coord2, coordMiddle2, coordMiddle3, coord3);
							CreateMainFace(cell0, coord3, coordMiddle3, coordMiddle0, coord0);
							if (HouseData.DormerFront && HouseData.DormerFrontOnFloor == 1)
							{
								RoofSupplements(cell0, Side.Front, coord3, coordMiddle3, coordMiddle0, coord0);
							}
							CreateMainFace(cell0, coordMiddle0, coordMiddle3, coordMiddle2, coordMiddle1);

							// The top cell's footprint becomes the ceiling's y range, while the x
							// range stays full.
							yDimensionStart = yDeltaToLeftFirstFloorMiddle;
							yDimensionEnd = yDeltaToRightFirstFloorMiddle;
						}
						// All three heights become the ceiling height. The top cell then sees its
						// floor equal to both eaves and takes the first branch, with triangular
						// gables from zHeightMiddle up to the ridge.
						zHeight[0] = zHeight[1] = zHeight[3] = zHeightMiddle;
					}
					else if (sameHeightsOfLeftAndMiddleVertices)
					{
						/*******************************************************************************
						 ** Right and left height references are the same ( middle = left )  ***********
						 *******************************************************************************/

						if (HouseData.RidgeInLengthDirection)
						{
							// solve the problem with the tangent and the sin and the cos
							Vector3D vec0 = new Vector3D((HouseData.DistanceToRidge - xDimensionStart), 0,
														  zHeight[2] - zHeight[0]);
							// Only the left side slopes in this branch. The ceiling is placed at
							// the right eave height zHeight[3], and the inset is how far along the
							// left slope the roof climbs from the floor to that height.
							Vector3D vec1 = new Vector3D((xDimensionEnd - xDimensionStart), 0, 0);
							// Example: floor and left eave at 3, right eave at 5, ridge at 7 and
							// DistanceToRidge 4 give a pitch of 45 degrees and a rise of 2. The
							// ceiling therefore runs from x 2 to x 10 at height 5.
							double xDeltaToLeftFirstFloorMiddle = (zHeight[3] - zHeight[0]) / Math.Tan(vec0.Angle(vec1));

							// create the four first floor cell vertices for the cell and add them to the geometry
							Vertex coordMiddle0 = new Vertex(Geometry,
															(LengthInMeter)xDeltaToLeftFirstFloorMiddle,
															(LengthInMeter)yDimensionStart,
															(LengthInMeter)zHeight[3]); ;
							Vertex coordMiddle1 = new Vertex(Geometry,
															(LengthInMeter)xDeltaToLeftFirstFloorMiddle,
															(LengthInMeter)yDimensionEnd,
															(LengthInMeter)zHeight[3]); ;
							// The right ceiling corners keep xDimensionEnd, so the right wall
							// rises vertically from the floor to the right eave height.
							Vertex coordMiddle2 = new Vertex(Geometry,
															(LengthInMeter)xDimensionEnd,
															(LengthInMeter)yDimensionEnd,
															(LengthInMeter)zHeight[3]); ;
							Vertex coordMiddle3 = new Vertex(Geometry,
															(LengthInMeter)xDimensionEnd,
															(LengthInMeter)yDimensionStart,
															(LengthInMeter)zHeight[3]); ;

							RotateVertices(HouseData.OrientationAngle, coordMiddle0, coordMiddle1, coordMiddle2, coordMiddle3);
							
							CreateMainFace(cell0, coord0, coordMiddle0, coordMiddle1, coord1);
							if (HouseData.DormerLeft && HouseData.DormerLeftOnFloor == 1)
							{
								RoofSupplements(cell0, Side.Left, coord0, coordMiddle0, coordMiddle1, coord1);
							}
							CreateMainFace(cell0, coord1, coordMiddle1, coordMiddle2, coord2);
							// The face between coord2, coord3 and their raised copies is that
							// vertical right wall; the left face is the sloped roof plane.
							CreateMainFace(cell0, coord2, coordMiddle2, coordMiddle3, coord3);
							CreateMainFace(cell0, coord3, coordMiddle3, coordMiddle0, coord0);
							CreateMainFace(cell0, coordMiddle0, coordMiddle3, coordMiddle2, coordMiddle1);


							// Only the start edge moves, so the top cell keeps the full end edge,
							// where its floor meets the right eave.
							xDimensionStart = xDeltaToLeftFirstFloorMiddle;
						}
						else
						{
							// solve the problem with the tangent and the sin and the cos
							Vector3D vec0 = new Vector3D(0, (HouseData.DistanceToRidge - yDimensionStart), zHeight[2] - zHeight[0]);
							Vector3D vec1 = new Vector3D(0, (yDimensionEnd - yDimensionStart), 0);
							// In the across-depth variant the front (y start) side slopes and the
							// rear wall is vertical up to zHeight[3]. The inset is measured from
							// the front.
							double yDeltaToLeftFirstFloorMiddle = (zHeight[3] - zHeight[0]) / Math.Tan(vec0.Angle(vec1));

							// create the four first floor cell vertices for the cell and add them to the geometry
							Vertex coordMiddle0 = new Vertex(Geometry,
															(LengthInMeter)xDimensionStart,
															(LengthInMeter)yDeltaToLeftFirstFloorMiddle,
															(LengthInMeter)zHeight[3]); ;
							Vertex coordMiddle1 = new Vertex(Geometry,
															(LengthInMeter)xDimensionStart,
															(LengthInMeter)yDimensionEnd,
															(LengthInMeter)zHeight[3]); ;
							// The rear ceiling corners stay at yDimensionEnd, directly above the
							// floor's rear edge.
							Vertex coordMiddle2 = new Vertex(Geometry,
															(LengthInMeter)xDimensionEnd,
															(LengthInMeter)yDimensionEnd,
															(LengthInMeter)zHeight[3]); ;
							Vertex coordMiddle3 = new Vertex(Geometry,
															(LengthInMeter)xDimensionEnd,
															(LengthInMeter)yDeltaToLeftFirstFloorMiddle,
															(LengthInMeter)zHeight[3]); ;

							RotateVertices(HouseData.OrientationAngle, coordMiddle0, coordMiddle1, coordMiddle2, coordMiddle3);

							CreateMainFace(cell0, coord0, coordMiddle0, coordMiddle1, coord1);
							CreateMainFace(cell0, coord1, coordMiddle1, coordMiddle2, coord2);
							CreateMainFace(cell0, coord2, coordMiddle2, coordMiddle3, coord3);
							CreateMainFace(cell0, coord3, coordMiddle3, coordMiddle0, coord0);
							if (HouseData.DormerFront && HouseData.DormerFrontOnFloor == 1)
							{
								RoofSupplements(cell0, Side.Front, coord3, coordMiddle3, coordMiddle0, coord0);
							}
							CreateMainFace(cell0, coordMiddle0, coordMiddle3, coordMiddle2, coordMiddle1);

							// The top cell starts at the front ceiling edge and keeps the full
							// depth to the rear.
							yDimensionStart = yDeltaToLeftFirstFloorMiddle;
						}
						// The floor and left eave are both raised to the right eave height, so the
						// top cell again starts with all three heights equal.
						zHeight[0] = zHeight[1] = zHeight[3];
					}
					else if (sameHeightsOfRightAndMiddleVertices)
					{
						/*******************************************************************************
						 ** Right and left height references are the same ( middle = Right )  **********
						 *******************************************************************************/

						if (HouseData.RidgeInLengthDirection)
						{
							Vector3D vec0 = new Vector3D((HouseData.DistanceToRidge - xDimensionEnd), 0,
														  zHeight[2] - zHeight[0]);
							Vector3D vec1 = new Vector3D((xDimensionStart - xDimensionEnd), 0, 0);
							// This mirrors the previous branch: only the right side slopes, the
							// ceiling sits at the left eave zHeight[1], and the inset is taken
							// back from xDimensionEnd. With Width 10, DistanceToRidge 6, floor and
							// right eave at 3, ridge at 7 and left eave at 5, vec0 is (-4,0,4),
							// the pitch is 45 degrees, and the right edge lands at 10 - 2 = 8.
							double xDeltaToRightFirstFloorMiddle = xDimensionEnd - ((zHeight[1] - zHeight[0]) / Math.Tan(vec0.Angle(vec1)));

							// create the four first floor cell vertices for the cell and add them to the geometry
							Vertex coordMiddle0 = new Vertex(Geometry,
															(LengthInMeter)xDimensionStart,
															(LengthInMeter)yDimensionStart,
															(LengthInMeter)zHeight[1]); ;
							// The left corners stay at xDimensionStart, giving a vertical left
							// wall up to zHeight[1].
							Vertex coordMiddle1 = new Vertex(Geometry,
															(LengthInMeter)xDimensionStart,
															(LengthInMeter)yDimensionEnd,
															(LengthInMeter)zHeight[1]); ;
							Vertex coordMiddle2 = new Vertex(Geometry,
															(LengthInMeter)xDeltaToRightFirstFloorMiddle,
															(LengthInMeter)yDimensionEnd,
															(LengthInMeter)zHeight[1]); ;
							Vertex coordMiddle3 = new Vertex(Geometry,
															(LengthInMeter)xDeltaToRightFirstFloorMiddle,
															(LengthInMeter)yDimensionStart,
															(LengthInMeter)zHeight[1]); ;

							RotateVertices(HouseData.OrientationAngle, coordMiddle0, coordMiddle1, coordMiddle2, coordMiddle3);


							CreateMainFace(cell0, coord0, coordMiddle0, coordMiddle1, coord1);
							CreateMainFace(cell0, coord1, coordMiddle1, coordMiddle2, coord2);
							CreateMainFace(cell0, coord2, coordMiddle2, coordMiddle3, coord3);
							if (HouseData.DormerRight && HouseData.DormerRightOnFloor == 1)
							{
								RoofSupplements(cell0, Side.Right, coord2, coordMiddle2, coordMiddle3, coord3);
							}
							CreateMainFace(cell0, coord3, coordMiddle3, coordMiddle0, coord0);
							CreateMainFace(cell0, coordMiddle0, coordMiddle3, coordMiddle2, coordMiddle1);

							// Only the end edge moves, so the top cell keeps the full start edge.
							xDimensionEnd = xDeltaToRightFirstFloorMiddle;
						}
						else
						{
							Vector3D vec0 = new Vector3D(0, (HouseData.DistanceToRidge - yDimensionEnd), zHeight[2] - zHeight[0]);
							Vector3D vec1 = new Vector3D(0, (yDimensionStart - yDimensionEnd), zHeight[0] - zHeight[0]);
							// Only the rear slopes here. The front wall is vertical up to
							// zHeight[1], and the rear ceiling edge is pulled back from
							// yDimensionEnd.
							double yDeltaToRightFirstFloorMiddle = yDimensionEnd -
								((zHeight[1] - zHeight[0]) / Math.Tan(vec0.Angle(vec1)));
														
							// create the four first floor cell vertices for the cell and add them to the geometry
							Vertex coordMiddle0 = new Vertex(Geometry,
															(LengthInMeter)xDimensionStart,
															(LengthInMeter)yDimensionStart,
															(LengthInMeter)zHeight[1]); ;
							Vertex coordMiddle1 = new Vertex(Geometry,
															(LengthInMeter)xDimensionStart,
															(LengthInMeter)yDeltaToRightFirstFloorMiddle,
															(LengthInMeter)zHeight[1]); ;
							Vertex coordMiddle2 = new Vertex(Geometry,
															(LengthInMeter)xDimensionEnd,
															(LengthInMeter)yDeltaToRightFirstFloorMiddle,
															(LengthInMeter)zHeight[1]); ;
							Vertex coordMiddle3 = new Vertex(Geometry,
															(LengthInMeter)xDimensionEnd,
															(LengthInMeter)yDimensionStart,
															(LengthInMeter)zHeight[1]); ;

							RotateVertices(HouseData.OrientationAngle, coordMiddle0, coordMiddle1, coordMiddle2, coordMiddle3);

							CreateMainFace(cell0, coord0, coordMiddle0, coordMiddle1, coord1);
							CreateMainFace(cell0, coord1, coordMiddle1, coordMiddle2, coord2);
							if (HouseData.DormerRear && HouseData.DormerRearOnFloor == 1)
							{
								RoofSupplements(cell0, Side.Rear, coord1, coordMiddle1, coordMiddle2, coord2);
							}
							CreateMainFace(cell0, coord2, coordMiddle2, coordMiddle3, coord3);
							CreateMainFace(cell0, coord3, coordMiddle3, coordMiddle0, coord0);
							CreateMainFace(cell0, coordMiddle0, coordMiddle3, coordMiddle2, coordMiddle1);

							yDimensionEnd = yDeltaToRightFirstFloorMiddle;
						}
						// The floor and right eave are set to zHeight[1], which hands the top cell
						// equal heights on both sides.
						zHeight[0] = zHeight[3] = zHeight[1];
					}
					else
					{
						/******************************************************************************************
						 ** None of height references are the same! *** Assumption: middle < right < left ********
						 *******************************************************************************************/

						// First floor is PARALLEL to second floor! (to the shorter one if height variation is present)
						double zHeightFloorParallel = zHeight[1] < zHeight[3] ? zHeight[1] : zHeight[3];

						// create the four first floor cell vertices for the cell and add them to the geometry
						Vertex coordMiddle0 = new Vertex(Geometry,
														(LengthInMeter)xDimensionStart,
														(LengthInMeter)yDimensionStart,
														(LengthInMeter)zHeightFloorParallel);
						Vertex coordMiddle1 = new Vertex(Geometry,
														(LengthInMeter)xDimensionStart,
														(LengthInMeter)yDimensionEnd,
														(LengthInMeter)zHeightFloorParallel);
						Vertex coordMiddle2 = new Vertex(Geometry,
														(LengthInMeter)xDimensionEnd,
														(LengthInMeter)yDimensionEnd,
														(LengthInMeter)zHeightFloorParallel);
						Vertex coordMiddle3 = new Vertex(Geometry,
														(LengthInMeter)xDimensionEnd,
														(LengthInMeter)yDimensionStart,
														(LengthInMeter)zHeightFloorParallel);

						// With both eaves above the floor, the cell is a plain box. Its ceiling
						// corners sit straight above the floor corners at the lower eave height,
						// and the footprint is left unchanged.
						RotateVertices(HouseData.OrientationAngle, coordMiddle0, coordMiddle1, coordMiddle2, coordMiddle3);


						CreateMainFace(cell0, coord0, coordMiddle0, coordMiddle1, coord1);
						CreateMainFace(cell0, coord1, coordMiddle1, coordMiddle2, coord2);
						CreateMainFace(cell0, coord2, coordMiddle2, coordMiddle3, coord3);
						CreateMainFace(cell0, coord3, coordMiddle3, coordMiddle0, coord0);
						// The ceiling is flat, with corners in the same reversed order as in the
						// other branches.
						CreateMainFace(cell0, coordMiddle0, coordMiddle3, coordMiddle2, coordMiddle1);

						// Only the floor moves up, while zHeight[1] and zHeight[3] keep their
						// values. The top cell's floor then equals the lower eave, so it takes a
						// one-sided branch with a knee wall on the higher side. For example, eaves
						// at 5 and 6 give a floor at 5 that matches the left side.
						zHeight[0] = zHeightFloorParallel;
					}
					// The cell is registered only after all its faces are attached. It is named
					// afterwards so that Count already includes it.
					Geometry.AddCell(cell0);
					_cells.Add(cell0);
					// The name number is the cell's 1-based position in _cells.
					cell0.Room.Name = Properties.Resources.Room + _cells.Count.ToString();
				}
			}
			/***************************************************************
			 *** 2. step: SECOND STOREY (TOP FLOOR)  ***********************
			 ***************************************************************/
			// create the cell for the top floor with all cases
			cell0 = new Cell(Geometry);

			// create the four vertices for the cell and add them to the geometry
			Vertex vertex0 = new Vertex(Geometry,
											   (LengthInMeter)xDimensionStart,
											   (LengthInMeter)yDimensionStart,
											   (LengthInMeter)zHeight[0]);
			// The top cell's floor corners use the footprint as narrowed by any middle cell and
			// the raised zHeight[0], in the same corner order as before.
			Vertex vertex1 = new Vertex(Geometry,
											   (LengthInMeter)xDimensionStart,
											   (LengthInMeter)yDimensionEnd,
											   (LengthInMeter)zHeight[0]);
			Vertex vertex2 = new Vertex(Geometry,
											   (LengthInMeter)xDimensionEnd,
											   (LengthInMeter)yDimensionEnd,
											   (LengthInMeter)zHeight[0]);
			Vertex vertex3 = new Vertex(Geometry,
											   (LengthInMeter)xDimensionEnd,
											   (LengthInMeter)yDimensionStart,
											   (LengthInMeter)zHeight[0]);

			// rotate the room due to the orientation angle
			RotateVertices(HouseData.OrientationAngle, vertex0, vertex1, vertex2, vertex3);

			// create the faces of the floor
			CreateMainFace(cell0, vertex0, vertex1, vertex2, vertex3);


			// calculate if height reference values are equal or not
			// compare with threshold limit:  0,004cm is not important for the height
			sameHeightsOfLeftAndMiddleVertices = Math.Abs(zHeight[0] - zHeight[1]) < 0.0001;
			// The flags are recomputed against the updated heights. Every middle-cell branch
			// leaves zHeight[0] equal to at least one eave, so the final branch with two knee
			// walls is reached only when no middle cell was built.
			sameHeightsOfRightAndMiddleVertices = Math.Abs(zHeight[0] - zHeight[3]) < 0.0001;
			if (sameHeightsOfLeftAndMiddleVertices & sameHeightsOfRightAndMiddleVertices)
			{
				/*******************************************************************************
				 ** All reference heights are the same! ****************************************
				 *******************************************************************************/
				if (HouseData.RidgeInLengthDirection)
				{
					// The ridge is a single edge at ridge height. DistanceToRidge is used as an
					// absolute x coordinate, not relative to xDimensionStart, so it stays in place
					// when the footprint has been narrowed.
					Vertex vertexMiddle0 = new Vertex(Geometry,
													 (LengthInMeter)HouseData.DistanceToRidge,
													 (LengthInMeter)yDimensionStart,
													 (LengthInMeter)zHeight[2]);
					Vertex vertexMiddle1 = new Vertex(Geometry,
													 (LengthInMeter)HouseData.DistanceToRidge,
													 (LengthInMeter)yDimensionEnd,
													 (LengthInMeter)zHeight[2]);
					// rotate the room due to the orientation angle
					RotateVertices(HouseData.OrientationAngle, vertexMiddle0, vertexMiddle1);

					// With both eaves at floor level, the y end and y start walls are triangles
					// from the floor edge up to a ridge point.
					CreateMainFace(cell0, vertex1, vertexMiddle1, vertex2);
					CreateMainFace(cell0, vertex3, vertexMiddle0, vertex0);
					// The two roof planes run from each long floor edge up to the ridge edge.
					// Dormers marked for floor 2 attach to them.
					CreateMainFace(cell0, vertex0, vertexMiddle0, vertexMiddle1, vertex1);
					if (HouseData.DormerLeft && HouseData.DormerLeftOnFloor == 2)
					{
						RoofSupplements(cell0, Side.Left, vertex0, vertexMiddle0, vertexMiddle1, vertex1);
					}
					CreateMainFace(cell0, vertex2, vertexMiddle1, vertexMiddle0, vertex3);
					if (HouseData.DormerRight && HouseData.DormerRightOnFloor == 2)
					{
						RoofSupplements(cell0, Side.Right, vertex2, vertexMiddle1, vertexMiddle0, vertex3);
					}
				}
				else
				{
					// With the ridge along x, the ridge edge lies at y = DistanceToRidge across
					// the current x range, and the gables stand on the x start and x end walls.
					Vertex vertexMiddle0 = new Vertex(Geometry,
													 (LengthInMeter)xDimensionStart,
													 (LengthInMeter)HouseData.DistanceToRidge,
													 (LengthInMeter)zHeight[2]);
					Vertex vertexMiddle1 = new Vertex(Geometry,
													 (LengthInMeter)xDimensionEnd,
													 (LengthInMeter)HouseData.DistanceToRidge,
													 (LengthInMeter)zHeight[2]);
					RotateVertices(HouseData.OrientationAngle, vertexMiddle0, vertexMiddle1);

					CreateMainFace(cell0, vertex0, vertexMiddle0, vertex1);
					CreateMainFace(cell0, vertex2, vertexMiddle1, vertex3);
					// The rear plane rises from the y end floor edge and the front plane from the
					// y start floor edge.
					CreateMainFace(cell0, vertex1, vertexMiddle0, vertexMiddle1, vertex2);
					if (HouseData.DormerRear && HouseData.DormerRearOnFloor == 2)
					{
						RoofSupplements(cell0, Side.Rear, vertex1, vertexMiddle0, vertexMiddle1, vertex2);
					}
					CreateMainFace(cell0, vertex3, vertexMiddle1, vertexMiddle0, vertex0);
					if (HouseData.DormerFront && HouseData.DormerFrontOnFloor == 2)
					{
						RoofSupplements(cell0, Side.Front, vertex3, vertexMiddle1, vertexMiddle0, vertex0);
					}
				}
			}
			else if (sameHeightsOfLeftAndMiddleVertices)
			{
				// Here the left eave is at floor level and the right eave is higher, so the right
				// side gets a vertical knee wall up to zHeight[3] before its roof plane starts.
				if (HouseData.RidgeInLengthDirection)
				{
					Vertex vertexMiddle0 = new Vertex(Geometry,
													 (LengthInMeter)HouseData.DistanceToRidge,
													 (LengthInMeter)yDimensionStart,
													 (LengthInMeter)zHeight[2]);
					Vertex vertexMiddle1 = new Vertex(Geometry,
													 (LengthInMeter)HouseData.DistanceToRidge,
													 (LengthInMeter)yDimensionEnd,
													 (LengthInMeter)zHeight[2]);
					// vertexMiddle2 and vertexMiddle3 are the tops of the knee wall, directly
					// above vertex3 and vertex2.
					Vertex vertexMiddle2 = new Vertex(Geometry,
													 (LengthInMeter)xDimensionEnd,
													 (LengthInMeter)yDimensionStart,
													 (LengthInMeter)zHeight[3]);
					Vertex vertexMiddle3 = new Vertex(Geometry,
													 (LengthInMeter)xDimensionEnd,
													 (LengthInMeter)yDimensionEnd,
													 (LengthInMeter)zHeight[3]);
					RotateVertices(HouseData.OrientationAngle, vertexMiddle0, vertexMiddle1, vertexMiddle2, vertexMiddle3);
					// The gable walls become quadrilaterals with the ridge point and a knee-wall
					// top. The knee wall itself is the face between vertex2, vertex3 and their
					// raised copies.
					CreateMainFace(cell0, vertex1, vertexMiddle1, vertexMiddle3, vertex2);
					CreateMainFace(cell0, vertex2, vertexMiddle3, vertexMiddle2, vertex3);
					CreateMainFace(cell0, vertex3, vertexMiddle2, vertexMiddle0, vertex0);
					CreateMainFace(cell0, vertex0, vertexMiddle0, vertexMiddle1, vertex1);
					// RoofSupplements receives the left plane, which starts at the floor edge, and
					// the right plane, which starts at the knee-wall top.
					RoofSupplements(cell0, Side.Left, vertex0, vertexMiddle0, vertexMiddle1, vertex1);
					CreateMainFace(cell0, vertexMiddle3, vertexMiddle1, vertexMiddle0, vertexMiddle2);
					RoofSupplements(cell0, Side.Right, vertexMiddle3, vertexMiddle1, vertexMiddle0, vertexMiddle2);

				}
				else
				{
					// In the across-depth variant the rear (y end) wall becomes the knee wall up
					// to zHeight[3], and the front roof plane starts at the floor.
					Vertex vertexMiddle0 = new Vertex(Geometry,
													 (LengthInMeter)xDimensionStart,
													 (LengthInMeter)HouseData.DistanceToRidge,
													 (LengthInMeter)zHeight[2]);
					Vertex vertexMiddle1 = new Vertex(Geometry,
													 (LengthInMeter)xDimensionEnd,
													 (LengthInMeter)HouseData.DistanceToRidge,
													 (LengthInMeter)zHeight[2]);
					Vertex vertexMiddle2 = new Vertex(Geometry,
													 (LengthInMeter)xDimensionStart,
													 (LengthInMeter)yDimensionEnd,
													 (LengthInMeter)zHeight[3]);
					Vertex vertexMiddle3 = new Vertex(Geometry,
													 (LengthInMeter)xDimensionEnd,
													 (LengthInMeter)yDimensionEnd,
													 (LengthInMeter)zHeight[3]);
					RotateVertices(HouseData.OrientationAngle, vertexMiddle0, vertexMiddle1, vertexMiddle2, vertexMiddle3);
					// Faces go around the cell: the left gable, the rear knee wall, the right
					// gable, then the front and rear roof planes.
					CreateMainFace(cell0, vertex0, vertexMiddle0, vertexMiddle2, vertex1);
					CreateMainFace(cell0, vertex1, vertexMiddle2, vertexMiddle3, vertex2);
					CreateMainFace(cell0, vertex2, vertexMiddle3, vertexMiddle1, vertex3);
					CreateMainFace(cell0, vertex3, vertexMiddle1, vertexMiddle0, vertex0);
					RoofSupplements(cell0, Side.Front, vertex3, vertexMiddle1, vertexMiddle0, vertex0);
					CreateMainFace(cell0, vertexMiddle2, vertexMiddle0, vertexMiddle1, vertexMiddle3);
					RoofSupplements(cell0, Side.Rear, vertexMiddle2, vertexMiddle0, vertexMiddle1, vertexMiddle3);
				}
			}
			else if (sameHeightsOfRightAndMiddleVertices)
			{
				// Here the right eave is at floor level and the left eave is higher, so the knee
				// wall stands on the start side and reaches zHeight[1].
				if (HouseData.RidgeInLengthDirection)
				{
					Vertex vertexMiddle0 = new Vertex(Geometry,
													 (LengthInMeter)HouseData.DistanceToRidge,
													 (LengthInMeter)yDimensionStart,
													 (LengthInMeter)zHeight[2]);
					Vertex vertexMiddle1 = new Vertex(Geometry,
													 (LengthInMeter)HouseData.DistanceToRidge,
													 (LengthInMeter)yDimensionEnd,
													 (LengthInMeter)zHeight[2]);
					// vertexMiddle2 and vertexMiddle3 sit above vertex0 and vertex1 at the left
					// eave height.
					Vertex vertexMiddle2 = new Vertex(Geometry,
													 (LengthInMeter)xDimensionStart,
													 (LengthInMeter)yDimensionStart,
													 (LengthInMeter)zHeight[1]);
					Vertex vertexMiddle3 = new Vertex(Geometry,
													 (LengthInMeter)xDimensionStart,
													 (LengthInMeter)yDimensionEnd,
													 (LengthInMeter)zHeight[1]);
					RotateVertices(HouseData.OrientationAngle, vertexMiddle0, vertexMiddle1, vertexMiddle2, vertexMiddle3);
					// The left knee wall comes first, then the rear and front gables, then the
					// left plane from the knee-wall top and the right plane from the floor edge.
					CreateMainFace(cell0, vertex0, vertexMiddle2, vertexMiddle3, vertex1);
					CreateMainFace(cell0, vertex1, vertexMiddle3, vertexMiddle1, vertex2);
					CreateMainFace(cell0, vertex3, vertexMiddle0, vertexMiddle2, vertex0);
					CreateMainFace(cell0, vertexMiddle2, vertexMiddle0, vertexMiddle1, vertexMiddle3);
					RoofSupplements(cell0, Side.Left, vertexMiddle2, vertexMiddle0, vertexMiddle1, vertexMiddle3);
					CreateMainFace(cell0, vertex2, vertexMiddle1, vertexMiddle0, vertex3);
					RoofSupplements(cell0, Side.Right, vertex2, vertexMiddle1, vertexMiddle0, vertex3);
				}
				else
				{
					// In the across-depth mirror the front knee wall reaches zHeight[1] and the
					// rear roof plane starts at the floor.
					Vertex vertexMiddle0 = new Vertex(Geometry,
													 (LengthInMeter)xDimensionStart,
													 (LengthInMeter)HouseData.DistanceToRidge,
													 (LengthInMeter)zHeight[2]);
					Vertex vertexMiddle1 = new Vertex(Geometry,
													 (LengthInMeter)xDimensionEnd,
													 (LengthInMeter)HouseData.DistanceToRidge,
													 (LengthInMeter)zHeight[2]);
					Vertex vertexMiddle2 = new Vertex(Geometry,
													 (LengthInMeter)xDimensionStart,
													 (LengthInMeter)yDimensionStart,
													 (LengthInMeter)zHeight[1]);
					Vertex vertexMiddle3 = new Vertex(Geometry,
													 (LengthInMeter)xDimensionEnd,
													 (LengthInMeter)yDimensionStart,
													 (LengthInMeter)zHeight[1]);
					RotateVertices(HouseData.OrientationAngle, vertexMiddle0, vertexMiddle1, vertexMiddle2, vertexMiddle3);
					CreateMainFace(cell0, vertex0, vertexMiddle2, vertexMiddle0, vertex1);
					CreateMainFace(cell0, vertex2, vertexMiddle1, vertexMiddle3, vertex3);
					CreateMainFace(cell0, vertex3, vertexMiddle3, vertexMiddle2, vertex0);
					CreateMainFace(cell0, vertex1, vertexMiddle0, vertexMiddle1, vertex2);
					RoofSupplements(cell0, Side.Rear, vertex1, vertexMiddle0, vertexMiddle1, vertex2);
					CreateMainFace(cell0, vertexMiddle3, vertexMiddle1, vertexMiddle0, vertexMiddle2);
					RoofSupplements(cell0, Side.Front, vertexMiddle3, vertexMiddle1, vertexMiddle0, vertexMiddle2);
				}
			}
			else
			{
				// Neither eave matches the floor, so both long sides get knee walls: zHeight[1] on
				// the start side and zHeight[3] on the end side. The ridge edge adds two more
				// points, giving six new vertices.
				if (HouseData.RidgeInLengthDirection)
				{
					Vertex vertexMiddle0 = new Vertex(Geometry,
													 (LengthInMeter)xDimensionStart,
													 (LengthInMeter)yDimensionStart,
													 (LengthInMeter)zHeight[1]);
					Vertex vertexMiddle1 = new Vertex(Geometry,
													 (LengthInMeter)xDimensionEnd,
													 (LengthInMeter)yDimensionStart,
													 (LengthInMeter)zHeight[3]);
					Vertex vertexMiddle2 = new Vertex(Geometry,
													 (LengthInMeter)xDimensionEnd,
													 (LengthInMeter)yDimensionEnd,
													 (LengthInMeter)zHeight[3]);
					Vertex vertexMiddle3 = new Vertex(Geometry,
													 (LengthInMeter)xDimensionStart,
													 (LengthInMeter)yDimensionEnd,
													 (LengthInMeter)zHeight[1]);
					// The two ridge points sit at x = DistanceToRidge and ridge height, between
					// the knee-wall tops.
					Vertex vertexMiddle4 = new Vertex(Geometry,
													 (LengthInMeter)HouseData.DistanceToRidge,
													 (LengthInMeter)yDimensionStart,
													 (LengthInMeter)zHeight[2]);
					Vertex vertexMiddle5 = new Vertex(Geometry,
													 (LengthInMeter)HouseData.DistanceToRidge,
													 (LengthInMeter)yDimensionEnd,
													 (LengthInMeter)zHeight[2]);
					RotateVertices(HouseData.OrientationAngle, vertexMiddle0, vertexMiddle1, vertexMiddle2, vertexMiddle3, vertexMiddle4, vertexMiddle5);
					CreateMainFace(cell0, vertex0, vertexMiddle0, vertexMiddle3, vertex1);
					// The y end and y start walls are pentagons made of the floor edge, both
					// knee-wall tops and the ridge point between them.
					CreateMainFace(cell0, vertex1, vertexMiddle3, vertexMiddle5, vertexMiddle2, vertex2);
					CreateMainFace(cell0, vertex2, vertexMiddle2, vertexMiddle1, vertex3);
					CreateMainFace(cell0, vertex3, vertexMiddle1, vertexMiddle4, vertexMiddle0, vertex0);
					CreateMainFace(cell0, vertexMiddle0, vertexMiddle4, vertexMiddle5, vertexMiddle3);
					RoofSupplements(cell0, Side.Left, vertexMiddle0, vertexMiddle4, vertexMiddle5, vertexMiddle3);
					CreateMainFace(cell0, vertexMiddle2, vertexMiddle5, vertexMiddle4, vertexMiddle1);
					RoofSupplements(cell0, Side.Right, vertexMiddle2, vertexMiddle5, vertexMiddle4, vertexMiddle1);

				}
				else
				{
					// In the across-depth variant the front knee-wall tops are at zHeight[1], the
					// rear ones at zHeight[3], and the ridge lies at y = DistanceToRidge.
					Vertex vertexMiddle0 = new Vertex(Geometry,
													 (LengthInMeter)xDimensionStart,
													 (LengthInMeter)yDimensionStart,
													 (LengthInMeter)zHeight[1]);
					Vertex vertexMiddle1 = new Vertex(Geometry,
													 (LengthInMeter)xDimensionEnd,
													 (LengthInMeter)yDimensionStart,
													 (LengthInMeter)zHeight[1]);
					Vertex vertexMiddle2 = new Vertex(Geometry,
													 (LengthInMeter)xDimensionEnd,
													 (LengthInMeter)yDimensionEnd,
													 (LengthInMeter)zHeight[3]);
					Vertex vertexMiddle3 = new Vertex(Geometry,
													 (LengthInMeter)xDimensionStart,
													 (LengthInMeter)yDimensionEnd,
													 (LengthInMeter)zHeight[3]);
					Vertex vertexMiddle4 = new Vertex(Geometry,
													 (LengthInMeter)xDimensionStart,
													 (LengthInMeter)HouseData.DistanceToRidge,
													 (LengthInMeter)zHeight[2]);
					Vertex vertexMiddle5 = new Vertex(Geometry,
													 (LengthInMeter)xDimensionEnd,
													 (LengthInMeter)HouseData.DistanceToRidge,
													 (LengthInMeter)zHeight[2]);
					RotateVertices(HouseData.OrientationAngle, vertexMiddle0, vertexMiddle1, vertexMiddle2, vertexMiddle3, vertexMiddle4, vertexMiddle5);
					// Here the pentagonal gables are the x start and x end walls, and the front
					// and rear faces between floor and knee-wall tops are vertical.
					CreateMainFace(cell0, vertex0, vertexMiddle0, vertexMiddle4, vertexMiddle3, vertex1);
					CreateMainFace(cell0, vertex1, vertexMiddle3, vertexMiddle2, vertex2);
					CreateMainFace(cell0, vertex2, vertexMiddle2, vertexMiddle5, vertexMiddle1, vertex3);
					CreateMainFace(cell0, vertex3, vertexMiddle1, vertexMiddle0, vertex0);
					CreateMainFace(cell0, vertexMiddle3, vertexMiddle4, vertexMiddle5, vertexMiddle2);
					RoofSupplements(cell0, Side.Rear, vertexMiddle3, vertexMiddle4, vertexMiddle5, vertexMiddle2);
					CreateMainFace(cell0, vertexMiddle1, vertexMiddle5, vertexMiddle4, vertexMiddle0);
					RoofSupplements(cell0, Side.Front, vertexMiddle1, vertexMiddle5, vertexMiddle4, vertexMiddle0);
				}
			}

			// The top cell is registered and named the same way as the middle cell, so its number
			// follows the cells already in _cells.
			Geometry.AddCell(cell0);
			_cells.Add(cell0);
			cell0.Room.Name = Properties.Resources.Room + _cells.Count.ToString();

		}
	}
#pragma warning restore CS1591 // Fehlender Código-Kommentar, veröffentlichter, sichtbarer Typ oder Element
}
