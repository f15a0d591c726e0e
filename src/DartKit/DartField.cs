using UnityEngine;

namespace DartKit
{
    public class DartField : MonoBehaviour
    {
        public enum FieldType
        {
            SINGLE,
            DOUBLE,
            TRIPLE
        }

        public FieldType fieldType;
        public int score;

        // Read in Awake, as DartBoard uses the field right after AddComponent.
        void Awake()
        {
            // The object's name is S, D or T and the number: 1 to 20, or 25 for the bull ("T20", "D25").
            fieldType = (FieldType)"SDT".IndexOf(gameObject.name[0]);
            score = int.Parse(gameObject.name.Substring(1)) * ((int)fieldType + 1);
        }
    }
}
