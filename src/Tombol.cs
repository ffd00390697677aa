/*
 * Turns pointer presses on an on-screen button into a shared direction, GameMaster.Masukan.arah,
 * set on press and reset to kosong on release.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class Tombol : MonoBehaviour, IPointerDownHandler, IPointerUpHandler
{
    public bool kanan;
    public void OnPointerDown(PointerEventData eventData)
    {
        // A press while another button already holds a direction is ignored.
        if (GameMaster.Masukan.arah == GameMaster.Masukan.input.kosong)
        {
            if (kanan)
            {
                GameMaster.Masukan.arah = GameMaster.Masukan.input.kanan;
            }
            else
            {
                GameMaster.Masukan.arah = GameMaster.Masukan.input.kiri;
            }
        }
    }

    public void OnPointerUp(PointerEventData eventData)
    {
        // Any release clears the direction, even from a button whose press was ignored.
        GameMaster.Masukan.arah = GameMaster.Masukan.input.kosong;
    }

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
    }
}
