/*
 * Creates NumberOfNPC objects in Start, each showing a yellow "@" at font size 96, centred at the
 * origin, so all of them overlap. SpawnType 0 builds them with TextMeshPro, and any other value
 * uses the legacy TextMesh with TheFont.
 */
using UnityEngine;
using UnityEngine.UI;

namespace TMPro.Examples
{
    public class Benchmark03 : MonoBehaviour
    {
        public int SpawnType;
        public Font TheFont;
        public int NumberOfNPC = 12;

        void Awake()
        {
            
        }


        void Start()
        {
            for (int i = 0; i < NumberOfNPC; i++)
            {
                // SpawnType is read on every pass but never changes inside the loop, so one run
                // makes only one kind of text object.
                if (SpawnType == 0)
                {
                    GameObject go = new GameObject();
                    go.transform.position = new Vector3(0, 0, 0);
                    TextMeshPro textMeshPro = go.AddComponent<TextMeshPro>();
                    textMeshPro.alignment = TextAlignmentOptions.Center;
                    textMeshPro.fontSize = 96;

                    textMeshPro.text = "@";
                    textMeshPro.color = new Color32(255, 255, 0, 255);
                }
                else
                {
                    GameObject go = new GameObject();
                    go.transform.position = new Vector3(0, 0, 0);
                    TextMesh textMesh = go.AddComponent<TextMesh>();
                    // TheFont must be assigned for this branch, because its material is read here
                    // and put on the renderer.
                    textMesh.GetComponent<Renderer>().sharedMaterial = TheFont.material;
                    textMesh.font = TheFont;
                    textMesh.anchor = TextAnchor.MiddleCenter;
                    textMesh.fontSize = 96;

                    textMesh.color = new Color32(255, 255, 0, 255);
                    textMesh.text = "@";
                }
            }
        }
    }
}
