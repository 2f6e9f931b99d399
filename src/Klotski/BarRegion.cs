using System.Collections.Generic;
using UnityEngine;

namespace Klotski
{
    /// <summary>
    /// The board: moves its bars and takes the moves back, last first.
    /// </summary>
    public class BarRegion : MonoBehaviour
    {
        public static BarRegion instance;
        readonly Stack<(Transform bar, Vector3 from)> moves = new();

        void Awake()
        {
            instance = this;
        }

        public void MoveBar(Transform bar, Vector3 to)
        {
            moves.Push((bar, bar.position));
            bar.position = to;
        }

        public void Undo()
        {
            if (moves.TryPop(out var move))
                move.bar.position = move.from;
        }
    }
}
