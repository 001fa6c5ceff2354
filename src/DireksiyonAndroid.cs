/*
 * Touch version of the on-screen steering wheel, read by CarControldrift through EgimiAl. It
 * follows one finger by fingerId, from a touch that begins inside the wheel's rect until that
 * finger ends or cancels. The wheel turns by the change in that finger's angle around the centre
 * and eases back to zero otherwise. EgimiAl scales the angle to -1..1 with the sign flipped.
 */
using UnityEngine;

[System.Serializable]
public class DireksiyonAndroid : MonoBehaviour
{
    public float maksimumDonusAcisi = 500.0f;
    public float direksiyonEbat;
    public Vector2 deltaPivot = Vector2.zero;
    public float direksiyonDuzelmeHizi = 200.0f;
    public Texture2D direksiyonTexture;
    private float direksiyonEgim = 0;
    private bool direksiyonTutuluyor;
    private Rect direksiyonKonum;
    private Vector2 direksiyonMerkez;
    private float direksiyonEskiEgim;
    /// <summary>
    /// fingerId of the touch holding the wheel; -1 until a touch grabs it.
    /// </summary>
    private int parmakId = -1;
    // Use this for initialization
    public virtual void Start()
    {

        direksiyonEbat = Screen.height / 2.5f;
        direksiyonTutuluyor = false;
        direksiyonKonum = new Rect(10, Screen.height - direksiyonEbat, direksiyonEbat, direksiyonEbat);
        direksiyonMerkez = new Vector2(direksiyonKonum.x + direksiyonKonum.width * 0.5f, Screen.height - direksiyonKonum.y - direksiyonKonum.height * 0.5f);
        direksiyonEgim = 0;
    }

    public virtual float EgimiAl()
    {
        // E.g. 250 of 500 degrees gives -0.5; the clamp in Update keeps the result within -1..1.
        return -direksiyonEgim / maksimumDonusAcisi;
    }

    // Update is called once per frame
    public virtual void Update()
    {
        // Size and position follow the screen each frame: (width + height) * 0.15, e.g. 1920 +
        // 1080 gives 450 px, with the rect 25 px from the left and bottom edges.
        direksiyonEbat = (Screen.width + Screen.height) * 0.15f;
        direksiyonKonum = new Rect(25, Screen.height - direksiyonEbat - 25, direksiyonEbat, direksiyonEbat);
        direksiyonMerkez = new Vector2(direksiyonKonum.x + direksiyonKonum.width * 0.5f, Screen.height - direksiyonKonum.y - direksiyonKonum.height * 0.5f);
        print(direksiyonEgim);
        if (direksiyonTutuluyor)
        {
            Vector2 touchPosition = new Vector2();
            foreach (Touch touch in Input.touches)
            {
            if (touch.fingerId == parmakId)
            {
                touchPosition = touch.position;

                
                // Release takes effect next frame; this frame still turns the wheel from the
                // finger's last position.
                if (touch.phase == TouchPhase.Ended || touch.phase == TouchPhase.Canceled)
                    direksiyonTutuluyor = false;
            }

        }




            // Same rule as the mouse version: Vector2.Angle is unsigned, so the side of the centre
            // sets the sign, and touches within 20 px of the centre are ignored.
            float mouseAcisi = Vector2.Angle(Vector2.up, touchPosition - direksiyonMerkez);



        if (Vector2.Distance(touchPosition, direksiyonMerkez) > 20f)
        {

            if (touchPosition.x > direksiyonMerkez.x)
                direksiyonEgim -= mouseAcisi - direksiyonEskiEgim;
            else
                direksiyonEgim += mouseAcisi - direksiyonEskiEgim;
        }


        if (direksiyonEgim > maksimumDonusAcisi)
            direksiyonEgim = maksimumDonusAcisi;
        else if (direksiyonEgim < -maksimumDonusAcisi)
            direksiyonEgim = -maksimumDonusAcisi;
        direksiyonEskiEgim = mouseAcisi;
          }
        else
        {
            foreach (Touch touch in Input.touches)
            {
                // The hit test uses GUI coordinates (y flipped); if several touches begin inside
                // the rect in one frame, the last one checked takes the wheel.
                if (touch.phase == TouchPhase.Began)
                    if (direksiyonKonum.Contains(new Vector2(touch.position.x,Screen.height - touch.position.y)))
                    {
                        direksiyonTutuluyor = true;
                        direksiyonEskiEgim = Vector2.Angle(Vector2.up, touch.position - direksiyonMerkez);
                        parmakId = touch.fingerId;
                    }
                    
            }

            if (!Mathf.Approximately(0, direksiyonEgim))
                {
                    // Eases back at direksiyonDuzelmeHizi degrees per second, snapping to 0 when
                    // one step would pass it.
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
        // Rotates the drawing by the negated angle around the rect centre plus deltaPivot, then
        // restores GUI.matrix.
        GUIUtility.RotateAroundPivot(-direksiyonEgim, direksiyonKonum.center + deltaPivot);
        GUI.DrawTexture(direksiyonKonum, direksiyonTexture);
        GUI.matrix = m;
    }
    public virtual void Main()
    {
    }
}
