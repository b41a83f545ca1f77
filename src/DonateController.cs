using UnityEngine;

/// <summary>
/// Opens the donation page in the platform browser when this object's collider is tapped or
/// clicked.
/// </summary>
public class DonateController : MonoBehaviour
{

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    void OnMouseDown()
    {
        string url = "http://www.alsmndalliance.org/directory/?wpv_paged_preload_reach=1&wpv_view_count=1&wpv_filter_submit=Apply";
        Application.OpenURL(url);
    }
}
