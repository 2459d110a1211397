// Stand-in for the bending shader's controller (VacuumShaders.CurvedWorld): it only holds the two
// bend values that CurvedWorld writes; nothing is drawn here.
using UnityEngine;

namespace VacuumShaders.CurvedWorld
{
    public class CurvedWorld_Controller : MonoBehaviour
    {
        public float _V_CW_Bend_X;
        public float _V_CW_Bend_Y;
    }
}
