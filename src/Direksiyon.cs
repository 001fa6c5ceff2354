/*
 * Draws a steering-wheel texture on screen and turns it by dragging the mouse. Update adds up a
 * rotation in degrees while the button is held and eases it back to zero after release. OnGUI
 * draws the texture rotated by that amount, and EgimiAl returns the raw degrees.
 */
using UnityEngine;

[System.Serializable]
public class Direksiyon : MonoBehaviour
{
    public float maksimumDonusAcisi = 500.0f;
    public float direksiyonEbat = 256.0f;
    public Vector2 deltaPivot = Vector2.zero;
    public float direksiyonDuzelmeHizi = 200.0f;
    public Texture2D direksiyonTexture;
    private float direksiyonEgim = 0;
    private bool direksiyonTutuluyor;
    private Rect direksiyonKonum;
    private Vector2 direksiyonMerkez;
    private float direksiyonEskiEgim;
    // Use this for initialization
    public virtual void Start()
    {
        direksiyonTutuluyor = false;
        // This GUI rectangle is measured from the top-left and placed 525 px left of and 75 px
        // above the bottom-right corner. The centre is converted to screen coordinates, whose y
        // runs from the bottom, to match Input.mousePosition. Both are fixed at Start, so a screen
        // resize is not followed.
        direksiyonKonum = new Rect((Screen.width - direksiyonEbat) - 525, (Screen.height - direksiyonEbat) - 75, direksiyonEbat, direksiyonEbat);
        direksiyonMerkez = new Vector2(direksiyonKonum.x + direksiyonKonum.width * 0.5f, Screen.height - direksiyonKonum.y - direksiyonKonum.height * 0.5f);
        direksiyonEgim = 0;
    }

    public virtual float EgimiAl()
    {
        return direksiyonEgim;
    }

    // Update is called once per frame
    public virtual void Update()
    {
        print(direksiyonEgim);

        if (direksiyonTutuluyor)
        {

            Vector2 touchPosition = Input.mousePosition;

            // Vector2.Angle is unsigned (0 to 180), so the side of the centre decides whether the
            // change from last frame's angle is added or subtracted. Within 20 px of the centre
            // the angle is ignored.
            float mouseAcisi = Vector2.Angle(Vector2.up, touchPosition - direksiyonMerkez);



            if (Vector2.Distance(touchPosition, direksiyonMerkez) > 20f)
            {

                if (touchPosition.x > direksiyonMerkez.x)
                    direksiyonEgim -= mouseAcisi - direksiyonEskiEgim;
                else
                    direksiyonEgim += mouseAcisi - direksiyonEskiEgim;
            }


            // Clamped to ±maksimumDonusAcisi degrees, 500 by default.
            if (direksiyonEgim > maksimumDonusAcisi)
                direksiyonEgim = maksimumDonusAcisi;
            else if (direksiyonEgim < -maksimumDonusAcisi)
                direksiyonEgim = -maksimumDonusAcisi;
            direksiyonEskiEgim = mouseAcisi;
            if (Input.GetMouseButtonUp(0))
                direksiyonTutuluyor = false;

        }
        else
        {

            // Mouse y is flipped to GUI coordinates for the hit test against the rect.
            if (Input.GetMouseButtonDown(0) && direksiyonKonum.Contains(new Vector2(Input.mousePosition.x, Screen.height - Input.mousePosition.y)))
            {

                direksiyonTutuluyor = true;
                direksiyonEskiEgim = Vector2.Angle(Vector2.up, Input.mousePosition - (Vector3)direksiyonMerkez);


            }

            if (!Mathf.Approximately(0, direksiyonEgim))
            {
                // Returns toward zero at direksiyonDuzelmeHizi degrees per second; at 200 and a
                // 0.02 s frame that is 4 degrees, snapping to 0 once the remainder is smaller.
                float deltaDireksiyon = direksiyonDuzelmeHizi * Time.deltaTime;

                if (Mathf.Abs(deltaDireksiyon) > Mathf.Abs(direksiyonEgim))
                    direksiyonEgim = 0;
                else if (direksiyonEgim > 0)
                    direksiyonEgim -= deltaDireksiyon;
                else
                    direksiyonEgim += deltaDireksiyon;
            }

        }

    }
    public virtual void OnGUI()
    {
        Matrix4x4 m = GUI.matrix;
        // Rotates by the negated angle around the rect centre plus deltaPivot, then restores
        // GUI.matrix so later GUI drawing is not rotated.
        GUIUtility.RotateAroundPivot(-direksiyonEgim, direksiyonKonum.center + deltaPivot);
        GUI.DrawTexture(direksiyonKonum, direksiyonTexture);
        GUI.matrix = m;
    }
    public virtual void Main()
    {
    }
}
