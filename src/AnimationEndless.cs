/*
 * Steps an end-of-run display forward using the number in endless.iStateAct, shared with
 * AccountRoot_Endless. Each call to Methon handles the current state. The states go from showing
 * objBeishu and objChuo, to DrawScoreFinal2, to AfterActShowJinBi.
 */
using UnityEngine;

public class AnimationEndless : MonoBehaviour 
{
    public AccountRoot_Endless endless;
    public GameObject objFinal;
    public GameObject objChuo;
    public Animator ani;

    void Start () 
    {
	}

    /// <summary>
    /// Steps 1 and 2 set state 3 and then call themselves again, so one call also runs step 3.
    /// State 4 and any unknown state do nothing.
    /// </summary>
    public void Methon()
    {
        switch (endless.iStateAct)
        {
            case 1:
                // If objChuo is null, the state stays at 1 and nothing changes.
                if (objChuo!=null)
                {
                    if (endless.isShowChuo)
                    {
                        endless.objBeishu.SetActive(true);
                        objChuo.SetActive(true);
                        endless.iStateAct = 2;
                    }
                    else
                    {
                        endless.iStateAct = 3;
                        endless.act.DrawScoreFinal2();
                        Methon();
                    }
               
                }
                break;
            case 2:
                if (objFinal!=null)
                {
                    endless.iStateAct = 3;
                    endless.act.DrawScoreFinal2();
                    Methon();
                }
                break;
            case 3:
                endless.iStateAct = 4;
                endless.act.AfterActShowJinBi();
                // Disabling the Animator stops any further animation.
                ani.enabled = false;
                break;
        }
    }
}
