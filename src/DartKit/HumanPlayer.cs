/*
 * A player type adding nothing to BasePlayer beyond a parameterless constructor.
 */
using UnityEngine;

namespace DartKit
{
    public class HumanPlayer : BasePlayer
    {
        public HumanPlayer() : base()
        {
        }
    }
}
