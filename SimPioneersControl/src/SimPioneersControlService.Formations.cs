/*
 * Runs formation behaviors for a group of simulated robots stored in _state.P3DX, indexed 1 to
 * num_of_robots. Each method handles one robot per call: it records a Behavior value, reads the
 * poses, roles and FSM states of the other robots, and issues calls such as Locate, Turn,
 * MoveForward, Seek, StopMoving and StopTurning. The FSM states written here carry progress from
 * one call to the next. Disperse ends in Dispersed and marks robots that still have near peers as
 * Forming, and Aggregate ends in Aggregated. The four UnitCenter methods call Aggregate until
 * every PoliceForce robot is Aggregated, unless some robot is Forming; they then seek a formation
 * slot, dock, and end in FlockingReady, after which they do nothing. AvoidPast separately picks a
 * grid cell next to a stored waypoint, based on which neighbor cells already appear in the
 * waypoint list and on their Steps counts.
 */
#region Namespaces
using System;
using System.Windows.Forms;
using System.Drawing.Imaging;
using W3C.Soap;
using Microsoft.Ccr.Core;
using Microsoft.Robotics.PhysicalModel;
using Microsoft.Dss.ServiceModel.Dssp;
using Microsoft.Dss.ServiceModel.DsspServiceBase;
using Microsoft.Dss.Core.Attributes;
using Microsoft.Dss.Core;
using Microsoft.Dss.Core.DsspHttp;
#endregion


namespace SimPioneersControl
{
    partial class SimPioneersControlService : DsspServiceBase
    {
        #region Robot-Leader's FSM
        /// <summary>
        /// Records AvoidPast as the active behavior. Only when the first item of the LastPoint
        /// tuple is false does it go on to pick one of the eight grid cells around the waypoint at
        /// the tuple's second item and pass that cell's X and Z to Locate. The cell depends on the
        /// heading band, on which neighbor cells already hold waypoints, and on their Steps counts.
        /// Several cases end with no Locate call at all.
        /// </summary>
        private void AvoidPast(int robotID)
        {   // When lost, seek closest free position in previous footsteps
            _state.P3DX[robotID].Behavior = ActiveBehavior.AvoidPast;
            // When this flag is true, the method records the behavior and makes no motion call.
            bool lastPoint = _state.P3DX[robotID].Waypoints.LastPoint.Item0;
            // Index into Waypoints.Points of the reference waypoint. It must be a valid index
            // whenever lastPoint is false, because every neighbor test and every Locate call below
            // reads Points[indexLast].
            int indexLast = _state.P3DX[robotID].Waypoints.LastPoint.Item1;
            // One slot per neighbor cell, holding the list index of the waypoint found there or -1
            // if none. The slots by offset (dX, dZ) are: 0 (-1,+1), 1 (-1,0), 2 (-1,-1), 3 (0,+1),
            // 4 (0,-1), 5 (+1,+1), 6 (+1,0), 7 (+1,-1).
            int[] indexes = { -1, -1, -1, -1, -1, -1, -1, -1 };

            if (lastPoint == false)
            {
                // One unit of spacing in X and Z. The tests below use exact equality, so only
                // waypoints lying exactly on these offsets from the reference are counted.
                int step = 1;
                // Linear scan over every stored waypoint. If two waypoints sit in the same
                // neighbor cell, the later list index overwrites the earlier one in that slot. The
                // reference waypoint matches none of the eight tests, because each test has a
                // nonzero offset.
                for (int i = 0; i < _state.P3DX[robotID].Waypoints.Points.Count; i++)
                {
                    // Each of the eight tests fills the slot whose offset it checks, in the layout
                    // given for indexes.
                    if (_state.P3DX[robotID].Waypoints.Points[i].X == _state.P3DX[robotID].Waypoints.Points[indexLast].X - step && _state.P3DX[robotID].Waypoints.Points[i].Z == _state.P3DX[robotID].Waypoints.Points[indexLast].Z + step) indexes[0] = i;
                    if (_state.P3DX[robotID].Waypoints.Points[i].X == _state.P3DX[robotID].Waypoints.Points[indexLast].X - step && _state.P3DX[robotID].Waypoints.Points[i].Z == _state.P3DX[robotID].Waypoints.Points[indexLast].Z) indexes[1] = i;
                    if (_state.P3DX[robotID].Waypoints.Points[i].X == _state.P3DX[robotID].Waypoints.Points[indexLast].X - step && _state.P3DX[robotID].Waypoints.Points[i].Z == _state.P3DX[robotID].Waypoints.Points[indexLast].Z - step) indexes[2] = i;
                    if (_state.P3DX[robotID].Waypoints.Points[i].X == _state.P3DX[robotID].Waypoints.Points[indexLast].X && _state.P3DX[robotID].Waypoints.Points[i].Z == _state.P3DX[robotID].Waypoints.Points[indexLast].Z + step) indexes[3] = i;
                    if (_state.P3DX[robotID].Waypoints.Points[i].X == _state.P3DX[robotID].Waypoints.Points[indexLast].X && _state.P3DX[robotID].Waypoints.Points[i].Z == _state.P3DX[robotID].Waypoints.Points[indexLast].Z - step) indexes[4] = i;
                    if (_state.P3DX[robotID].Waypoints.Points[i].X == _state.P3DX[robotID].Waypoints.Points[indexLast].X + step && _state.P3DX[robotID].Waypoints.Points[i].Z == _state.P3DX[robotID].Waypoints.Points[indexLast].Z + step) indexes[5] = i;
                    if (_state.P3DX[robotID].Waypoints.Points[i].X == _state.P3DX[robotID].Waypoints.Points[indexLast].X + step && _state.P3DX[robotID].Waypoints.Points[i].Z == _state.P3DX[robotID].Waypoints.Points[indexLast].Z) indexes[6] = i;
                    if (_state.P3DX[robotID].Waypoints.Points[i].X == _state.P3DX[robotID].Waypoints.Points[indexLast].X + step && _state.P3DX[robotID].Waypoints.Points[i].Z == _state.P3DX[robotID].Waypoints.Points[indexLast].Z - step) indexes[7] = i;
                }

                // Headings fall into four bands, each with its own priority order over the slots.
                // A heading exactly on 45, -45, 135 or -135 matches no band, so no cell is chosen
                // for it.
                if (_state.P3DX[robotID].Pose.Heading > -45 && _state.P3DX[robotID].Pose.Heading < 45)
                {    // angle 0
                    // Priority order for this band is slots 4, 2, 7, 1, 6, 0, 5, 3. It starts at
                    // the (0,-1) cell, crosses the dZ=-1 row, then the dZ=0 row, and ends at the
                    // (0,+1) cell. If slot 4 is empty, nothing is located. Otherwise the first
                    // empty slot after it in this order becomes the target.
                    if(indexes[4]!=-1)
                    {
                        // Each else below passes the cell of the slot tested at that level. For
                        // example, with slot 4 present and slot 2 empty, Locate gets (X-1, Z-1).
                        if(indexes[2]!=-1)
                        {
                            if(indexes[7]!=-1) 
                            {
                                if(indexes[1]!=-1)
                                {
                                    if(indexes[6]!=-1)
                                    {
                                        if(indexes[0]!=-1)
                                        {
                                            if(indexes[5]!=-1)
                                            {
                                                if(indexes[3]!=-1)
                                                {
                                                    // Reached only when all eight neighbor cells hold
                                                    // waypoints. The target is then the neighbor with
                                                    // the lowest Steps value.
                                                    int min = -1;
                                                    // dmin is filled in the band's priority order, so
                                                    // dmin[k] belongs to the k-th slot of that order,
                                                    // not to slot k of indexes.
                                                    int[] dmin = new int[8];
                                                    // Starting bound for the search. A neighbor is
                                                    // chosen only if its Steps is below 10000; if every
                                                    // Steps is at or above it, min stays -1 and nothing
                                                    // is located.
                                                    int minPath = 10000;
                                                    dmin[0] = _state.P3DX[robotID].Waypoints.Points[indexes[4]].Steps; // 3                          
                                                    dmin[1] = _state.P3DX[robotID].Waypoints.Points[indexes[2]].Steps; // 5
                                                    dmin[2] = _state.P3DX[robotID].Waypoints.Points[indexes[7]].Steps; // 4
                                                    dmin[3] = _state.P3DX[robotID].Waypoints.Points[indexes[1]].Steps; // 7
                                                    dmin[4] = _state.P3DX[robotID].Waypoints.Points[indexes[6]].Steps; // 2
                                                    dmin[5] = _state.P3DX[robotID].Waypoints.Points[indexes[0]].Steps; // 6
                                                    dmin[6] = _state.P3DX[robotID].Waypoints.Points[indexes[5]].Steps; // 1
                                                    dmin[7] = _state.P3DX[robotID].Waypoints.Points[indexes[3]].Steps; // 0

                                                    // The strict less-than keeps the first minimum, so
                                                    // ties go to the slot that comes earlier in priority
                                                    // order. Example: Steps 4, 9, 2, 2, 7, 5, 8, 6 give
                                                    // minPath 2 and min 2. In this band that is slot 7,
                                                    // cell (X+1, Z-1).
                                                    for (int i = 0; i < dmin.Length; i++)
                                                        if (dmin[i] < minPath)
                                                        {
                                                            minPath = dmin[i];
                                                            min = i;
                                                        }
                                                    // min 0 is the band's first-priority slot, slot 4
                                                    // here, and it is never targeted. In that case no
                                                    // Locate is made, just as when slot 4 is empty
                                                    // above.
                                                    if (min > 0)
                                                    {
                                                        // Each min value maps back to the offset of the slot
                                                        // stored at that dmin position.
                                                        if (min == 1) Locate("XY", _state.P3DX[robotID].Waypoints.Points[indexLast].X - step, _state.P3DX[robotID].Waypoints.Points[indexLast].Z - step, robotID);   // 5
                                                        else if (min == 2) Locate("XY", _state.P3DX[robotID].Waypoints.Points[indexLast].X + step, _state.P3DX[robotID].Waypoints.Points[indexLast].Z - step, robotID);  // 4
                                                        else if (min == 3) Locate("XY", _state.P3DX[robotID].Waypoints.Points[indexLast].X - step, _state.P3DX[robotID].Waypoints.Points[indexLast].Z, robotID);                   // 7
                                                        else if (min == 4) Locate("XY", _state.P3DX[robotID].Waypoints.Points[indexLast].X + step, _state.P3DX[robotID].Waypoints.Points[indexLast].Z, robotID);                   // 2
                                                        else if (min == 5) Locate("XY", _state.P3DX[robotID].Waypoints.Points[indexLast].X - step, _state.P3DX[robotID].Waypoints.Points[indexLast].Z + step, robotID);               // 6
                                                        else if (min == 6) Locate("XY", _state.P3DX[robotID].Waypoints.Points[indexLast].X + step, _state.P3DX[robotID].Waypoints.Points[indexLast].Z + step, robotID);               // 1
                                                        else if (min == 7) Locate("XY", _state.P3DX[robotID].Waypoints.Points[indexLast].X, _state.P3DX[robotID].Waypoints.Points[indexLast].Z + step, robotID);                      // 0
                                                    }
                                                }
                                                else Locate("XY", _state.P3DX[robotID].Waypoints.Points[indexLast].X, _state.P3DX[robotID].Waypoints.Points[indexLast].Z + step, robotID);
                                            }
                                            else Locate("XY", _state.P3DX[robotID].Waypoints.Points[indexLast].X + step, _state.P3DX[robotID].Waypoints.Points[indexLast].Z + step, robotID);
                                        }
                                        else Locate("XY", _state.P3DX[robotID].Waypoints.Points[indexLast].X - step, _state.P3DX[robotID].Waypoints.Points[indexLast].Z + step, robotID);
                                    }
                                    else Locate("XY", _state.P3DX[robotID].Waypoints.Points[indexLast].X + step, _state.P3DX[robotID].Waypoints.Points[indexLast].Z, robotID);
                                }
                                else Locate("XY", _state.P3DX[robotID].Waypoints.Points[indexLast].X - step, _state.P3DX[robotID].Waypoints.Points[indexLast].Z, robotID);
                            }
                            else Locate("XY", _state.P3DX[robotID].Waypoints.Points[indexLast].X + step, _state.P3DX[robotID].Waypoints.Points[indexLast].Z - step, robotID);
                        }
                        else Locate("XY", _state.P3DX[robotID].Waypoints.Points[indexLast].X - step, _state.P3DX[robotID].Waypoints.Points[indexLast].Z - step, robotID);
                    }
                }
                else if (_state.P3DX[robotID].Pose.Heading > 45 && _state.P3DX[robotID].Pose.Heading < 135)
                {    // angle 90
                    // Band around 90 degrees. Priority order is 1, 0, 2, 3, 4, 5, 7, 6: from the
                    // (-1,0) cell through the dX=-1, dX=0 and dX=+1 columns to the (+1,0) cell. An
                    // empty slot 1 means no Locate; otherwise the first empty slot after it
                    // becomes the target.
                    if (indexes[1] != -1)
                    {
                        if (indexes[0] != -1)
                        {
                            if (indexes[2] != -1)
                            {
                                if (indexes[3] != -1)
                                {
                                    if (indexes[4] != -1)
                                    {
                                        if (indexes[5] != -1)
                                        {
                                            if (indexes[7] != -1)
                                            {
                                                if (indexes[6] != -1)
                                                {
                                                    // All eight cells hold waypoints here. The
                                                    // lowest-Steps choice works as in the first band,
                                                    // with dmin in this band's order.
                                                    int min = -1;
                                                    int[] dmin = new int[8];
                                                    int minPath = 10000;
                                                    dmin[0] = _state.P3DX[robotID].Waypoints.Points[indexes[1]].Steps; // 3                          
                                                    dmin[1] = _state.P3DX[robotID].Waypoints.Points[indexes[0]].Steps; // 5
                                                    dmin[2] = _state.P3DX[robotID].Waypoints.Points[indexes[2]].Steps; // 4
                                                    dmin[3] = _state.P3DX[robotID].Waypoints.Points[indexes[3]].Steps; // 7
                                                    dmin[4] = _state.P3DX[robotID].Waypoints.Points[indexes[4]].Steps; // 2
                                                    dmin[5] = _state.P3DX[robotID].Waypoints.Points[indexes[5]].Steps; // 6
                                                    dmin[6] = _state.P3DX[robotID].Waypoints.Points[indexes[7]].Steps; // 1
                                                    dmin[7] = _state.P3DX[robotID].Waypoints.Points[indexes[6]].Steps; // 0

                                                    for (int i = 0; i < dmin.Length; i++)
                                                        if (dmin[i] < minPath)
                                                        {
                                                            minPath = dmin[i];
                                                            min = i;
                                                        }
                                                    // Here min 0 is slot 1, cell (X-1, Z), and it is
                                                    // never targeted.
                                                    if (min > 0)
                                                    {
                                                        // min 6 is slot 7, cell (X+1, Z-1), and min 7 is
                                                        // slot 6, cell (X+1, Z). This follows the order of
                                                        // the last two slots in this band.
                                                        if (min == 1) Locate("XY", _state.P3DX[robotID].Waypoints.Points[indexLast].X - step, _state.P3DX[robotID].Waypoints.Points[indexLast].Z + step, robotID);
                                                        else if (min == 2) Locate("XY", _state.P3DX[robotID].Waypoints.Points[indexLast].X - step, _state.P3DX[robotID].Waypoints.Points[indexLast].Z - step, robotID);
                                                        else if (min == 3) Locate("XY", _state.P3DX[robotID].Waypoints.Points[indexLast].X, _state.P3DX[robotID].Waypoints.Points[indexLast].Z + step, robotID);
                                                        else if (min == 4) Locate("XY", _state.P3DX[robotID].Waypoints.Points[indexLast].X, _state.P3DX[robotID].Waypoints.Points[indexLast].Z - step, robotID);
                                                        else if (min == 5) Locate("XY", _state.P3DX[robotID].Waypoints.Points[indexLast].X + step, _state.P3DX[robotID].Waypoints.Points[indexLast].Z + step, robotID);
                                                        else if (min == 6) Locate("XY", _state.P3DX[robotID].Waypoints.Points[indexLast].X + step, _state.P3DX[robotID].Waypoints.Points[indexLast].Z - step, robotID);
                                                        else if (min == 7) Locate("XY", _state.P3DX[robotID].Waypoints.Points[indexLast].X + step, _state.P3DX[robotID].Waypoints.Points[indexLast].Z, robotID);
                                                    }
                                                }
                                                else Locate("XY", _state.P3DX[robotID].Waypoints.Points[indexLast].X + step, _state.P3DX[robotID].Waypoints.Points[indexLast].Z, robotID);
                                            }
                                            else Locate("XY", _state.P3DX[robotID].Waypoints.Points[indexLast].X + step, _state.P3DX[robotID].Waypoints.Points[indexLast].Z - step, robotID);
                                        }
                                        else Locate("XY", _state.P3DX[robotID].Waypoints.Points[indexLast].X + step, _state.P3DX[robotID].Waypoints.Points[indexLast].Z + step, robotID);
                                    }
                                    else Locate("XY", _state.P3DX[robotID].Waypoints.Points[indexLast].X, _state.P3DX[robotID].Waypoints.Points[indexLast].Z - step, robotID);
                                }
                                else Locate("XY", _state.P3DX[robotID].Waypoints.Points[indexLast].X, _state.P3DX[robotID].Waypoints.Points[indexLast].Z + step, robotID);
                            }
                            else Locate("XY", _state.P3DX[robotID].Waypoints.Points[indexLast].X - step, _state.P3DX[robotID].Waypoints.Points[indexLast].Z - step, robotID);
                        }
                        else Locate("XY", _state.P3DX[robotID].Waypoints.Points[indexLast].X - step, _state.P3DX[robotID].Waypoints.Points[indexLast].Z + step, robotID);
                    }
                }
                else if (_state.P3DX[robotID].Pose.Heading > 135 || _state.P3DX[robotID].Pose.Heading < -135)
                {    // angle 180
                    // Band beyond 135 or below -135. Priority order is 3, 5, 0, 6, 1, 7, 2, 4, the
                    // mirror of the first band: from the (0,+1) cell through the dZ=+1, dZ=0 and
                    // dZ=-1 rows to the (0,-1) cell. An empty slot 3 means no Locate.
                    if (indexes[3] != -1)
                    {
                        if (indexes[5] != -1)
                        {
                            if (indexes[0] != -1)
                            {
                                if (indexes[6] != -1)
                                {
                                    if (indexes[1] != -1)
                                    {
                                        if (indexes[7] != -1)
                                        {
                                            if (indexes[2] != -1)
                                            {
                                                if (indexes[4] != -1)
                                                {
                                                    // All eight cells hold waypoints. dmin follows the
                                                    // order 3, 5, 0, 6, 1, 7, 2, 4.
                                                    int min = -1;
                                                    int[] dmin = new int[8];
                                                    int minPath = 10000;
                                                    dmin[0] = _state.P3DX[robotID].Waypoints.Points[indexes[3]].Steps; // 3                          
                                                    dmin[1] = _state.P3DX[robotID].Waypoints.Points[indexes[5]].Steps; // 5
                                                    dmin[2] = _state.P3DX[robotID].Waypoints.Points[indexes[0]].Steps; // 4
                                                    dmin[3] = _state.P3DX[robotID].Waypoints.Points[indexes[6]].Steps; // 7
                                                    dmin[4] = _state.P3DX[robotID].Waypoints.Points[indexes[1]].Steps; // 2
                                                    dmin[5] = _state.P3DX[robotID].Waypoints.Points[indexes[7]].Steps; // 6
                                                    dmin[6] = _state.P3DX[robotID].Waypoints.Points[indexes[2]].Steps; // 1
                                                    dmin[7] = _state.P3DX[robotID].Waypoints.Points[indexes[4]].Steps; // 0

                                                    for (int i = 0; i < dmin.Length; i++)
                                                        if (dmin[i] < minPath)
                                                        {
                                                            minPath = dmin[i];
                                                            min = i;
                                                        }
                                                    // Here min 0 is slot 3, cell (X, Z+1), and it is
                                                    // never targeted. Ties again favor the earlier slot.
                                                    if (min > 0)
                                                    {
                                                        if (min == 1) Locate("XY", _state.P3DX[robotID].Waypoints.Points[indexLast].X + step, _state.P3DX[robotID].Waypoints.Points[indexLast].Z + step, robotID);
                                                        else if (min == 2) Locate("XY", _state.P3DX[robotID].Waypoints.Points[indexLast].X - step, _state.P3DX[robotID].Waypoints.Points[indexLast].Z + step, robotID);
                                                        else if (min == 3) Locate("XY", _state.P3DX[robotID].Waypoints.Points[indexLast].X + step, _state.P3DX[robotID].Waypoints.Points[indexLast].Z, robotID);
                                                        else if (min == 4) Locate("XY", _state.P3DX[robotID].Waypoints.Points[indexLast].X - step, _state.P3DX[robotID].Waypoints.Points[indexLast].Z, robotID);
                                                        else if (min == 5) Locate("XY", _state.P3DX[robotID].Waypoints.Points[indexLast].X + step, _state.P3DX[robotID].Waypoints.Points[indexLast].Z - step, robotID);
                                                        else if (min == 6) Locate("XY", _state.P3DX[robotID].Waypoints.Points[indexLast].X - step, _state.P3DX[robotID].Waypoints.Points[indexLast].Z - step, robotID);
                                                        else if (min == 7) Locate("XY", _state.P3DX[robotID].Waypoints.Points[indexLast].X, _state.P3DX[robotID].Waypoints.Points[indexLast].Z - step, robotID);
                                                    }
                                                }
                                                else Locate("XY", _state.P3DX[robotID].Waypoints.Points[indexLast].X, _state.P3DX[robotID].Waypoints.Points[indexLast].Z - step, robotID);
                                            }
                                            else Locate("XY", _state.P3DX[robotID].Waypoints.Points[indexLast].X - step, _state.P3DX[robotID].Waypoints.Points[indexLast].Z - step, robotID);
                                        }
                                        else Locate("XY", _state.P3DX[robotID].Waypoints.Points[indexLast].X + step, _state.P3DX[robotID].Waypoints.Points[indexLast].Z - step, robotID);
                                    }
                                    else Locate("XY", _state.P3DX[robotID].Waypoints.Points[indexLast].X - step, _state.P3DX[robotID].Waypoints.Points[indexLast].Z, robotID);
                                }
                                else Locate("XY", _state.P3DX[robotID].Waypoints.Points[indexLast].X + step, _state.P3DX[robotID].Waypoints.Points[indexLast].Z, robotID);
                            }
                            else Locate("XY", _state.P3DX[robotID].Waypoints.Points[indexLast].X - step, _state.P3DX[robotID].Waypoints.Points[indexLast].Z + step, robotID);
                        }
                        else Locate("XY", _state.P3DX[robotID].Waypoints.Points[indexLast].X + step, _state.P3DX[robotID].Waypoints.Points[indexLast].Z + step, robotID);
                    }
                }
                else if (_state.P3DX[robotID].Pose.Heading > -135 && _state.P3DX[robotID].Pose.Heading < -45)
                {    // angle -90
                    // Band around -90 degrees. Priority order is 6, 7, 5, 4, 3, 2, 0, 1, the
                    // mirror of the 90 band: from the (+1,0) cell through the dX=+1, dX=0 and
                    // dX=-1 columns to the (-1,0) cell. An empty slot 6 means no Locate.
                    if (indexes[6] != -1)
                    {
                        if (indexes[7] != -1)
                        {
                            if (indexes[5] != -1)
                            {
                                if (indexes[4] != -1)
                                {
                                    if (indexes[3] != -1)
                                    {
                                        if (indexes[2] != -1)
                                        {
                                            if (indexes[0] != -1)
                                            {
                                                if (indexes[1] != -1)
                                                {
                                                    // All eight cells hold waypoints. dmin follows the
                                                    // order 6, 7, 5, 4, 3, 2, 0, 1.
                                                    int min = -1;
                                                    int[] dmin = new int[8];
                                                    int minPath = 10000;
                                                    dmin[0] = _state.P3DX[robotID].Waypoints.Points[indexes[6]].Steps; // 3                          
                                                    dmin[1] = _state.P3DX[robotID].Waypoints.Points[indexes[7]].Steps; // 5
                                                    dmin[2] = _state.P3DX[robotID].Waypoints.Points[indexes[5]].Steps; // 4
                                                    dmin[3] = _state.P3DX[robotID].Waypoints.Points[indexes[4]].Steps; // 7
                                                    dmin[4] = _state.P3DX[robotID].Waypoints.Points[indexes[3]].Steps; // 2
                                                    dmin[5] = _state.P3DX[robotID].Waypoints.Points[indexes[2]].Steps; // 6
                                                    dmin[6] = _state.P3DX[robotID].Waypoints.Points[indexes[0]].Steps; // 1
                                                    dmin[7] = _state.P3DX[robotID].Waypoints.Points[indexes[1]].Steps; // 0

                                                    for (int i = 0; i < dmin.Length; i++)
                                                        if (dmin[i] < minPath)
                                                        {
                                                            minPath = dmin[i];
                                                            min = i;
                                                        }
                                                    // Here min 0 is slot 6, cell (X+1, Z), and it is
                                                    // never targeted.
                                                    if (min > 0)
                                                    {
                                                        if (min == 1) Locate("XY", _state.P3DX[robotID].Waypoints.Points[indexLast].X + step, _state.P3DX[robotID].Waypoints.Points[indexLast].Z - step, robotID);
                                                        else if (min == 2) Locate("XY", _state.P3DX[robotID].Waypoints.Points[indexLast].X + step, _state.P3DX[robotID].Waypoints.Points[indexLast].Z + step, robotID);
                                                        else if (min == 3) Locate("XY", _state.P3DX[robotID].Waypoints.Points[indexLast].X, _state.P3DX[robotID].Waypoints.Points[indexLast].Z - step, robotID);
                                                        else if (min == 4) Locate("XY", _state.P3DX[robotID].Waypoints.Points[indexLast].X, _state.P3DX[robotID].Waypoints.Points[indexLast].Z + step, robotID);
                                                        else if (min == 5) Locate("XY", _state.P3DX[robotID].Waypoints.Points[indexLast].X - step, _state.P3DX[robotID].Waypoints.Points[indexLast].Z - step, robotID);
                                                        else if (min == 6) Locate("XY", _state.P3DX[robotID].Waypoints.Points[indexLast].X - step, _state.P3DX[robotID].Waypoints.Points[indexLast].Z + step, robotID);
                                                        else if (min == 7) Locate("XY", _state.P3DX[robotID].Waypoints.Points[indexLast].X - step, _state.P3DX[robotID].Waypoints.Points[indexLast].Z, robotID);
                                                    }
                                                }
                                                else Locate("XY", _state.P3DX[robotID].Waypoints.Points[indexLast].X - step, _state.P3DX[robotID].Waypoints.Points[indexLast].Z, robotID);
                                            }
                                            else Locate("XY", _state.P3DX[robotID].Waypoints.Points[indexLast].X - step, _state.P3DX[robotID].Waypoints.Points[indexLast].Z + step, robotID);
                                        }
                                        else Locate("XY", _state.P3DX[robotID].Waypoints.Points[indexLast].X - step, _state.P3DX[robotID].Waypoints.Points[indexLast].Z - step, robotID);
                                    }
                                    else Locate("XY", _state.P3DX[robotID].Waypoints.Points[indexLast].X, _state.P3DX[robotID].Waypoints.Points[indexLast].Z + step, robotID);
                                }
                                else Locate("XY", _state.P3DX[robotID].Waypoints.Points[indexLast].X, _state.P3DX[robotID].Waypoints.Points[indexLast].Z - step, robotID);
                            }
                            else Locate("XY", _state.P3DX[robotID].Waypoints.Points[indexLast].X + step, _state.P3DX[robotID].Waypoints.Points[indexLast].Z + step, robotID);
                        }
                        else Locate("XY", _state.P3DX[robotID].Waypoints.Points[indexLast].X + step, _state.P3DX[robotID].Waypoints.Points[indexLast].Z - step, robotID);
                    }
                }
            } // lastPoint == false
        }
        /// <summary>
        /// Moves this robot away from PoliceForce peers closer than activeZone / ControlledZone,
        /// using CalculateDistance from this robot. It ends in Dispersed when no such peer remains,
        /// or when the robot is beyond that range from its target. With several near peers it moves
        /// away from the CalculateCentroid point; with exactly one, it turns away from that peer.
        /// Once FSMstate is Dispersed, every later branch is skipped, so the call only records the
        /// behavior.
        /// </summary>
        private void Disperse(int robotID)
        {   // Dispersion with attraction factor (3m) between peers
            _state.P3DX[robotID].Behavior = ActiveBehavior.Disperse;
            // Number of other PoliceForce robots inside the range. It chooses between the stop
            // branch, the centroid branch and the single-peer branch below.
            int nearPeersDispersed = 0;
            // Index of the nearest counted peer. It stays 0 if no counted peer comes closer than
            // ControlledZone, the starting value of nearDist.
            int nearID = 0;
            Vector2 centroid = CalculateCentroid();
            double nearDist = ControlledZone; // distance with respect to other peers
            double targetDist = 0;          // distance with respect to itself (target)
            // Ends up holding the distance to the nearest counted peer, and stays ControlledZone
            // if none was recorded. The single-peer branch tests it against the range.
            double nearestCentroidToperson = ControlledZone;
            // This robot's distance to the centroid, computed once before the loop. The
            // several-peer branch tests it against the same range.
            double targetCentroidToperson = CalculateDistance(centroid.X, centroid.Y, robotID);
            // Every range test in this method uses activeZone / ControlledZone as its threshold,
            // in whatever units CalculateDistance returns.
            double activeZone = 3000;       // Attraction factor (peers within 3m distance, accounted)

            // Robots are indexed 1 to num_of_robots inclusive. CalculateDistance is called for
            // each of them, this robot included, but only other PoliceForce robots are counted.
            for (int i = 1; i <= num_of_robots; i++)
            {
                targetDist = CalculateDistance(_state.P3DX[i].Pose.X_pose, _state.P3DX[i].Pose.Z_pose, robotID);
                if (i != robotID && _state.P3DX[i].Role == Role.PoliceForce && targetDist < activeZone / ControlledZone) // disperse only with peers within 3m range
                {
                    nearPeersDispersed++;
                    if (targetDist < nearDist) // find closest peer dispersed
                    {
                        nearDist = targetDist;
                        nearID = i;
                        nearestCentroidToperson = nearDist;
                    }
                }
            }

            // With no near peers, a robot not yet Dispersed calls StopMoving and becomes
            // Dispersed. With some near peers it becomes Forming. The UnitCenter methods count
            // Forming robots, and any count above zero makes them skip their Aggregate call.
            if(nearPeersDispersed==0 && _state.P3DX[robotID].FSMstate!=OperationsState.Dispersed)
            {   // none near, then inmediately STOP
                StopMoving(robotID);
                _state.P3DX[robotID].FSMstate = OperationsState.Dispersed;
            }
            else if (nearPeersDispersed > 0 && _state.P3DX[robotID].FSMstate != OperationsState.Dispersed)
            {
                _state.P3DX[robotID].FSMstate = OperationsState.Forming;
            }

            // Checked after the Forming update above, so it runs in the same call that first sets
            // Forming.
            if (nearPeersDispersed > 1 && _state.P3DX[robotID].FSMstate != OperationsState.Dispersed)
            {   // then the unitary barycenter is the target
                // If this robot is already beyond the range from the centroid, the else branch
                // calls StopMoving and sets Dispersed instead.
                if (targetCentroidToperson < activeZone / ControlledZone) // disperse only if peers unitary centroid within 3m
                {
                    HandleCollision(robotID);
                    // The target is twice this robot's own position minus the centroid, a point
                    // away from the centroid. It is used
                    // only when both centroid coordinates are non-zero. Otherwise the robot just
                    // turns away from the centroid.
                    if (centroid.X != 0 && centroid.Y != 0) Locate("XY", 2*_state.P3DX[robotID].Pose.X_pose-centroid.X, 2* _state.P3DX[robotID].Pose.Z_pose-centroid.Y, robotID);
                    else
                    {
                        // Fallback used when a centroid coordinate is zero. A turn is made only
                        // when the heading to the centroid is within 30 degrees. For example,
                        // heading 20 gives Turn(-160), and headings between -1 and 1 give no turn.
                        double heading = CalculateHeading(centroid.X, centroid.Y, robotID);
                        if (Math.Abs(heading) < 30)
                            if (heading > 1) Turn(heading - 180, robotID);
                            else if (heading < -1) Turn(180 - heading, robotID);
                    }

                    // speed proportional to distance (less distance -> more speed) (set default speed of 500, if no proportion needed)
                    if (targetCentroidToperson < 0.33)
                    {
                        // HandleCollision runs once before steering and again after the speed is
                        // set. The 600 speed applies when the centroid is closer than 0.33.
                        MoveForward(600, robotID); HandleCollision(robotID);
                    }
                    else
                    {
                        MoveForward(500, robotID); HandleCollision(robotID);
                    }
                }
                else
                {
                    // Reached when several peers are near this robot but the robot is outside the
                    // range from their centroid.
                    StopMoving(robotID);
                    _state.P3DX[robotID].FSMstate = OperationsState.Dispersed;  // far from others, then inmediately STOP and change state
                }
            }

            // Runs only if the earlier branches in this call did not set Dispersed.
            if (nearPeersDispersed == 1 && _state.P3DX[robotID].FSMstate != OperationsState.Dispersed)
            {   // then peer is the target
                // Heading toward the nearest peer recorded in the loop, indexed by nearID.
                double heading = CalculateHeading(_state.P3DX[nearID].Pose.X_pose, _state.P3DX[nearID].Pose.Z_pose, robotID);
                // Writes another robot's state. The nearest peer is set to Forming even if it had
                // already reached Dispersed, so its own next Disperse call runs the motion
                // branches again.
                _state.P3DX[nearID].FSMstate = OperationsState.Forming;
                if (nearestCentroidToperson < activeZone/ControlledZone) // disperse only if closest peer within 3m range
                {
                    HandleCollision(robotID);
                    // The turning window here is 60 degrees, wider than the 30 used in the
                    // centroid fallback. For example, heading 45 gives Turn(-135).
                    if (Math.Abs(heading) < 60)
                        if (heading > 1) Turn(heading - 180, robotID);
                        else if (heading < -1) Turn(180 - heading, robotID);

                    // speed proportional to distance (less distance -> more speed) (set default speed of 500, if no proportion needed)
                    if (nearestCentroidToperson < 0.33) MoveForward(600, robotID);
                    else MoveForward(500, robotID);
                }
                else
                {   // far from others, then inmediately STOP and change state
                    // The range test above failed, so this robot is treated as already far enough
                    // from its one peer.
                    StopMoving(robotID);
                    _state.P3DX[robotID].FSMstate = OperationsState.Dispersed;  
                }
           }  
        }
 
        /// <summary>
        /// Draws this robot toward the group centroid, then turns it to the circular mean heading
        /// of itself and all PoliceForce peers. It sets Aggregated once its heading is within
        /// tolerance of that mean at a point where no approach is needed. The robot approaches
        /// while it is more than aggregationFactor from some peer and also more than
        /// aggregationFactor from the centroid.
        /// </summary>
        private void Aggregate(int robotID)
        {   // Aggregation with attraction factor (1.005m) inside dispersion with attraction factor (3m)           
            _state.P3DX[robotID].Behavior = ActiveBehavior.Aggregate;
            //************** CALCULTE FIRST IF NEEDS SEEK OR TURN************
            double aggregationFactor = 1.005;
            // Heading tolerance in degrees for the final alignment. The approach turn toward the
            // centroid uses DegreesTolerance instead.
            double tolerance = 5;
            Vector2 centroid = CalculateCentroid();
            double headingToCentroid = CalculateHeading(centroid.X, centroid.Y, robotID); // positive right, negative left
            // targetHeading starts with this robot's own heading, so the mean includes itself. For
            // example, own 10 and peers 20 and 30 give a mean of 20.
            double targetHeading = _state.P3DX[robotID].Pose.Heading;
            // Headings are summed as sine and cosine parts so that values on either side of ±180
            // average correctly. For example, 170 and -170 average to 180, not 0.
            double sinSum = Math.Sin(targetHeading * Math.PI / 180);
            double cosSum = Math.Cos(targetHeading * Math.PI / 180);
            double distance = 0;
            // Set when this robot is farther than aggregationFactor from at least one PoliceForce
            // peer. It decides between approaching and only aligning.
            bool move = false;

            // aggregate using heading without left or right consideration
            for (int i = 1; i <= num_of_robots; i++)
            {
                // Every PoliceForce peer adds to the heading mean whatever its distance; only the
                // move flag depends on distance.
                if (robotID != i && _state.P3DX[i].Role == Role.PoliceForce)
                {
                    if (CalculateDistance(_state.P3DX[i].Pose.X_pose, _state.P3DX[i].Pose.Z_pose, robotID) > aggregationFactor) move = true;
                    sinSum += Math.Sin(_state.P3DX[i].Pose.Heading * Math.PI / 180);
                    cosSum += Math.Cos(_state.P3DX[i].Pose.Heading * Math.PI / 180);
                }
            }
            // The mean is taken over unit heading vectors, this robot's included. With no
            // PoliceForce peers, the target is simply its own heading.
            targetHeading = Math.Atan2(sinSum, cosSum) * 180 / Math.PI;
            // IEEERemainder wraps the error into -180..180, so the turn takes the short way. For
            // example, target 170 and own -170 give 340, which wraps to -20.
            double headingError = Math.IEEERemainder(targetHeading - _state.P3DX[robotID].Pose.Heading, 360);
            if (move == false) // if everyone on place, only target turns
            {
                // Turns by the signed difference from own to target heading, wrapped to ±180. For
                // example, own 30 and target 20 give Turn(-10), while own 22 and
                // target 20 are within 5 and stop instead.
                if (Math.Abs(headingError) > tolerance) Turn(headingError, robotID);
                else
                {
                    // The Aggregated state written below is what the UnitCenter methods count
                    // against the number of PoliceForce robots.
                    StopMoving(robotID); // inmediately
                    StopTurning(robotID); // inmediately
                    _state.P3DX[robotID].FSMstate = OperationsState.Aggregated;            // if all aggregated -> Aggregated
                }
            }            

            if(move==true) 
            {
                // The approach uses the distance to the centroid, not to the peer that set move.
                distance = CalculateDistance(centroid.X, centroid.Y, robotID);
                if (distance > aggregationFactor) // aggregate if above barycenter range to prevent busy-waiting and depletion of battery
                {
                    HandleCollision(robotID);
                    // Turns toward the centroid only when the heading to it is off by more than
                    // DegreesTolerance. MoveForward or StopMoving can still be called in the same
                    // call after the turn.
                    if (Math.Abs(headingToCentroid) > DegreesTolerance) Turn(headingToCentroid, robotID);
                    if (distance < 0.66) StopMoving(robotID); else MoveForward(500, robotID);
                }    
                else
                { // if everyone on place, only target turns
                    // This robot is near the centroid while some peer is still far from it. It
                    // stays in place and only aligns to the mean heading, reaching Aggregated the
                    // same way as the branch above.
                    if (Math.Abs(headingError) > tolerance) Turn(headingError, robotID);
                    else
                    {
                        StopMoving(robotID); // inmediately
                        StopTurning(robotID); // inmediately
                        _state.P3DX[robotID].FSMstate = OperationsState.Aggregated;            // if all aggregated -> Aggregated
                    }
                }           
            }
            //**************************************************************
        }
   
        /// <summary>
        /// Brings this robot into its place in a line formation. While the PoliceForce robots are
        /// not all Aggregated and none is Forming, it runs Aggregate. Otherwise it calls Seek
        /// toward the pose that CalculateID2Pose gives for "line", sets IsDocked once within
        /// DistanceTolerance, then calls Turn toward heading 0 or stops, and becomes FlockingReady.
        /// Later calls then do nothing.
        /// </summary>
        private void UnitCenterLine(int robotID)
        {
            if (_state.P3DX[robotID].FSMstate != OperationsState.FlockingReady) // then, if flocking ready, do nothing
            {
                // Written before any branch. A call that falls through to Aggregate ends with the
                // Aggregate behavior recorded instead.
                _state.P3DX[robotID].Behavior = ActiveBehavior.UCLine;
                //******************* UNIT CENTER SECOND *****************
                int aggregated = 0;    // number of peers aggregated
                int police = 0;        // number of police peers     
                int forming = 0;       // number of peers executing disperse or aggregate states to preserve collective coordination  
                // The counts cover every robot, this one included. forming counts robots of any
                // role, not only PoliceForce.
                for (int i = 1; i <= num_of_robots; i++)
                {
                    if (_state.P3DX[i].Role == Role.PoliceForce && _state.P3DX[i].FSMstate == OperationsState.Aggregated) aggregated++;
                    if (_state.P3DX[i].Role == Role.PoliceForce) police++;
                    if (_state.P3DX[i].FSMstate == OperationsState.Forming) forming++;
                }

                // Once docked, this robot never returns to Aggregate. If any robot is Forming, it
                // skips aggregation and goes to its slot even when some police robots are not yet
                // Aggregated.
                if (aggregated < police && forming == 0 && _state.P3DX[robotID].IsDocked == false) Aggregate(robotID); // another option just to make sure all peers are aggregated 
                else if (_state.P3DX[robotID].IsDocked == false) // Calculate Target Pose
                {
                    // Must run before the distance test, because both the test and Seek read
                    // Pose.ID2Pose.
                    CalculateID2Pose(robotID, "line");           
                    // Docking happens only on a call that finds the robot within
                    // DistanceTolerance. That same call then continues into the alignment block
                    // below.
                    if (CalculateDistance(_state.P3DX[robotID].Pose.ID2Pose.X, _state.P3DX[robotID].Pose.ID2Pose.Y,robotID) > DistanceTolerance) // if far, then move
                    {
                        HandleCollision(robotID);                      
                        Seek(_state.P3DX[robotID].Pose.ID2Pose.X, _state.P3DX[robotID].Pose.ID2Pose.Y,robotID);                        
                    }
                    else _state.P3DX[robotID].IsDocked = true;
                }
                //******************************************************** 
                if(_state.P3DX[robotID].IsDocked==true)
                {
                    // Turns back toward heading 0, stopping short by DegreesTolerance. For
                    // example, heading 30 gives Turn(-(30 - DegreesTolerance)), and heading -30
                    // gives Turn(30 - DegreesTolerance).
                    if (Math.Abs(_state.P3DX[robotID].Pose.Heading) > DegreesTolerance)
                    {
                        if (_state.P3DX[robotID].Pose.Heading > 0) Turn(-(Math.Abs(_state.P3DX[robotID].Pose.Heading) - DegreesTolerance), robotID);
                        else Turn(Math.Abs(_state.P3DX[robotID].Pose.Heading) - DegreesTolerance, robotID);
                        // FlockingReady is set right after the Turn call, without checking the new
                        // heading, so this alignment Turn is made at most once.
                        _state.P3DX[robotID].FSMstate = OperationsState.FlockingReady;
                    }
                    else
                    {
                        StopMoving(robotID);
                        StopTurning(robotID);
                        _state.P3DX[robotID].FSMstate = OperationsState.FlockingReady;
                    }
                }
            } // flocking ready
            
        }
        /// <summary>
        /// Same sequence as the line formation, with "column" passed to CalculateID2Pose. It
        /// records the UCLine behavior value as well, which Aggregate overwrites on calls that
        /// reach it.
        /// </summary>
        private void UnitCenterColumn(int robotID)
        {
            if (_state.P3DX[robotID].FSMstate != OperationsState.FlockingReady) // then, if flocking ready, do nothing
            {
                // Same UCLine value as in the line method, written before the branches.
                _state.P3DX[robotID].Behavior = ActiveBehavior.UCLine;

                //******************* UNIT CENTER SECOND *****************
                int aggregated = 0;    // number of peers aggregated
                int police = 0;        // number of police peers 
                int forming = 0;       // number of peers executing disperse or aggregate states to preserve collective coordination  

                // Counts aggregated PoliceForce robots, all PoliceForce robots, and Forming robots
                // of any role, this robot included.
                for (int i = 1; i <= num_of_robots; i++)
                {
                    if (_state.P3DX[i].Role == Role.PoliceForce && _state.P3DX[i].FSMstate == OperationsState.Aggregated) aggregated++;
                    if (_state.P3DX[i].Role == Role.PoliceForce) police++;
                    if (_state.P3DX[i].FSMstate == OperationsState.Forming) forming++;
                }

                // Calls the shared Aggregate method. This robot can itself become Aggregated
                // there, which raises the count its peers see on their next call.
                if (aggregated < police && forming == 0 && _state.P3DX[robotID].IsDocked == false) Aggregate(robotID);
                else if (_state.P3DX[robotID].IsDocked == false) // Calculate Target Pose
                {
                    // Only the formation name differs from the other UnitCenter methods. The
                    // target is read back from Pose.ID2Pose after this call.
                    CalculateID2Pose(robotID, "column");
                    if (CalculateDistance(_state.P3DX[robotID].Pose.ID2Pose.X, _state.P3DX[robotID].Pose.ID2Pose.Y, robotID) > DistanceTolerance) // if far, then move
                    {
                        HandleCollision(robotID);
                        // HandleCollision is called first, then Seek toward the slot, on each call
                        // while the robot is farther than DistanceTolerance.
                        Seek(_state.P3DX[robotID].Pose.ID2Pose.X, _state.P3DX[robotID].Pose.ID2Pose.Y, robotID);
                    }
                    else _state.P3DX[robotID].IsDocked = true;
                }
                //******************************************************** 
                if (_state.P3DX[robotID].IsDocked == true)
                {
                    // A docked robot already within DegreesTolerance of heading 0 gets StopMoving
                    // and StopTurning instead of a turn. Both paths end in FlockingReady.
                    if (Math.Abs(_state.P3DX[robotID].Pose.Heading) > DegreesTolerance)
                    {
                        if (_state.P3DX[robotID].Pose.Heading > 0) Turn(-(Math.Abs(_state.P3DX[robotID].Pose.Heading) - DegreesTolerance), robotID);
                        else Turn(Math.Abs(_state.P3DX[robotID].Pose.Heading) - DegreesTolerance, robotID);
                        _state.P3DX[robotID].FSMstate = OperationsState.FlockingReady;
                    }
                    else
                    {
                        StopMoving(robotID);
                        StopTurning(robotID);
                        _state.P3DX[robotID].FSMstate = OperationsState.FlockingReady;
                    }
                }
            } // flocking ready

        }
        /// <summary>
        /// Same sequence as the line formation, with "wedge" passed to CalculateID2Pose and the
        /// UCLine behavior value recorded.
        /// </summary>
        private void UnitCenterWedge(int robotID)
        {
            if (_state.P3DX[robotID].FSMstate != OperationsState.FlockingReady) // then, if flocking ready, do nothing
            {
                // Same UCLine value as in the other UnitCenter methods.
                _state.P3DX[robotID].Behavior = ActiveBehavior.UCLine;
                //******************* UNIT CENTER SECOND *****************
                int aggregated = 0;    // number of peers aggregated
                int police = 0;        // number of police peers 
                int forming = 0;       // number of peers executing disperse or aggregate states to preserve collective coordination  

                // The loop counts aggregated PoliceForce robots, all PoliceForce robots, and
                // Forming robots of any role.
                for (int i = 1; i <= num_of_robots; i++)
                {
                    if (_state.P3DX[i].Role == Role.PoliceForce && _state.P3DX[i].FSMstate == OperationsState.Aggregated) aggregated++;
                    if (_state.P3DX[i].Role == Role.PoliceForce) police++;
                    if (_state.P3DX[i].FSMstate == OperationsState.Forming) forming++;
                }

                // Aggregation runs only while not docked, while fewer PoliceForce robots are
                // Aggregated than exist, and while no robot is Forming.
                if (aggregated < police && forming == 0 && _state.P3DX[robotID].IsDocked == false) Aggregate(robotID);
                else if (_state.P3DX[robotID].IsDocked == false) // Calculate Target Pose
                {
                    // The "wedge" string selects the slot that CalculateID2Pose writes into
                    // Pose.ID2Pose.
                    CalculateID2Pose(robotID, "wedge");
                    if (CalculateDistance(_state.P3DX[robotID].Pose.ID2Pose.X, _state.P3DX[robotID].Pose.ID2Pose.Y, robotID) > DistanceTolerance) // if far, then move
                    {
                        HandleCollision(robotID);
                        Seek(_state.P3DX[robotID].Pose.ID2Pose.X, _state.P3DX[robotID].Pose.ID2Pose.Y, robotID);
                    }
                    else _state.P3DX[robotID].IsDocked = true;
                }
                //******************************************************** 
                if (_state.P3DX[robotID].IsDocked == true)
                {
                    // For example, heading -20 gives Turn(20 - DegreesTolerance), leaving the
                    // robot DegreesTolerance short of 0.
                    if (Math.Abs(_state.P3DX[robotID].Pose.Heading) > DegreesTolerance)
                    {
                        if (_state.P3DX[robotID].Pose.Heading > 0) Turn(-(Math.Abs(_state.P3DX[robotID].Pose.Heading) - DegreesTolerance), robotID);
                        else Turn(Math.Abs(_state.P3DX[robotID].Pose.Heading) - DegreesTolerance, robotID);
                        // FlockingReady ends all later calls for this robot, so the IsDocked flag
                        // stays set as well.
                        _state.P3DX[robotID].FSMstate = OperationsState.FlockingReady;
                    }
                    else
                    {
                        StopMoving(robotID);
                        StopTurning(robotID);
                        _state.P3DX[robotID].FSMstate = OperationsState.FlockingReady;
                    }
                }
            } // flocking ready

        }
        /// <summary>
        /// Same sequence as the line formation, with "diamond" passed to CalculateID2Pose and the
        /// UCLine behavior value recorded.
        /// </summary>
        private void UnitCenterDiamond(int robotID)
        {
            if (_state.P3DX[robotID].FSMstate != OperationsState.FlockingReady) // then, if flocking ready, do nothing
            {
                // Same UCLine value as in the other UnitCenter methods.
                _state.P3DX[robotID].Behavior = ActiveBehavior.UCLine;
                //******************* UNIT CENTER SECOND *****************
                int aggregated = 0;    // number of peers aggregated
                int police = 0;        // number of police peers    
                int forming = 0;       // number of peers executing disperse or aggregate states to preserve collective coordination  

                // The loop counts aggregated PoliceForce robots, all PoliceForce robots, and
                // Forming robots of any role.
                for (int i = 1; i <= num_of_robots; i++)
                {
                    if (_state.P3DX[i].Role == Role.PoliceForce && _state.P3DX[i].FSMstate == OperationsState.Aggregated) aggregated++;
                    if (_state.P3DX[i].Role == Role.PoliceForce) police++;
                    if (_state.P3DX[i].FSMstate == OperationsState.Forming) forming++;
                }

                // While the condition holds, this call hands control to Aggregate and skips the
                // slot logic.
                if (aggregated < police && forming == 0 && _state.P3DX[robotID].IsDocked == false) Aggregate(robotID);
                else if (_state.P3DX[robotID].IsDocked == false) // Calculate Target Pose
                {
                    // The "diamond" string selects the slot read back from Pose.ID2Pose.
                    CalculateID2Pose(robotID, "diamond");
                    if (CalculateDistance(_state.P3DX[robotID].Pose.ID2Pose.X, _state.P3DX[robotID].Pose.ID2Pose.Y, robotID) > DistanceTolerance) // if far, then move
                    {
                        HandleCollision(robotID);
                        Seek(_state.P3DX[robotID].Pose.ID2Pose.X, _state.P3DX[robotID].Pose.ID2Pose.Y, robotID);
                    }
                    else _state.P3DX[robotID].IsDocked = true;
                }
                //******************************************************** 
                if (_state.P3DX[robotID].IsDocked == true)
                {
                    // Alignment toward heading 0 stops DegreesTolerance short. Either path ends in
                    // FlockingReady within this same call.
                    if (Math.Abs(_state.P3DX[robotID].Pose.Heading) > DegreesTolerance)
                    {
                        if (_state.P3DX[robotID].Pose.Heading > 0) Turn(-(Math.Abs(_state.P3DX[robotID].Pose.Heading) - DegreesTolerance), robotID);
                        else Turn(Math.Abs(_state.P3DX[robotID].Pose.Heading) - DegreesTolerance, robotID);
                        _state.P3DX[robotID].FSMstate = OperationsState.FlockingReady;
                    }
                    else
                    {
                        StopMoving(robotID);
                        StopTurning(robotID);
                        _state.P3DX[robotID].FSMstate = OperationsState.FlockingReady;
                    }
                }
            } // flocking ready

        }
        #endregion
    }
}
