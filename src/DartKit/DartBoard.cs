/*
 * Places a DartField on each child of the board and, for each one marked as a triple, records the
 * centre of a temporary box collider, so positions can be looked up by segment number 1 to 20.
 */
using UnityEngine;

namespace DartKit
{
		public class DartBoard : MonoBehaviour
		{


				private Vector3[] m_fields;


				// Use this for initialization
				void Start ()
				{
						m_fields = new Vector3[20];
						
						for (int i=0; i<transform.childCount; i++) {
					
								DartField field = transform.GetChild (i).gameObject.AddComponent<DartField> ();
					
								if (field.fieldType == DartField.FieldType.TRIPLE) {
						
										BoxCollider bc = field.gameObject.AddComponent<BoxCollider> ();
						
										// A triple worth 60 gives 60 / 3 - 1 = 19, the same slot
										// that getFieldPosition(20) reads.
										int fieldIndex = (field.score / 3) - 1;
						
										m_fields [fieldIndex] = bc.center;
						
										Destroy (bc);
								}
						}
				}
	
				public Vector3 getFieldPosition (int index)
				{
						return m_fields [index - 1];
				}
		}
}
