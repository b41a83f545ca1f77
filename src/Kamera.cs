using UnityEngine;

public class Kamera : MonoBehaviour
{
    public int zmienkamere;
    public Gra gra;

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        // The values 1 and 2 both turn the view upside down, because 180 and -180 degrees give the
        // same angle. Only mode 1 clears zabijAll.
        if (this.zmienkamere == 1)
        {
            this.transform.eulerAngles = new Vector3(0, 0, 180);
            this.gra.zabijAll = false;
        }
        else if (this.zmienkamere == 2)
        {
            this.transform.eulerAngles = new Vector3(0, 0, -180);
        }
    }
}
