/*
 * Shows an NPC line as floating text: unless the tower sequence has ended, it loads the text
 * "NPC_TXT_" plus the id, scales it in at the centre, then raises it a quarter of the screen
 * height and fades it out.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using Spine.Unity;
using UnityEngine.TextCore;
public class TigerDialogs: MonoBehaviour{

    public Sprite[] dialogs;

    public void showDialog(int idDialog){
        if(!GameControll.instance.towerControll.endSecuence){
            transform.localPosition = new Vector3(0f, 0f, 0f);
            transform.GetComponent<Text>().text = GameControll.instance.dataBase.getInGameText("NPC_TXT_" + idDialog);
            transform.GetComponent<Text>().DOFade(1f, 0.75f).SetEase(Ease.OutQuad, 1, -1);
            
            transform.DOScale(new Vector3(1f,1f,1f), 0.75f).SetEase(Ease.OutQuart, 1, -1);
            transform.DOLocalMoveY(Screen.height/4f , 0.75f, false).SetEase(Ease.OutQuart, 1, -1).SetDelay(0.5f);



            // The fade-out waits 0.5 s, and its end calls hideDialog.
            transform.GetComponent<Text>().DOFade(0f, 0.75f).OnComplete(hideDialog).SetEase(Ease.OutQuad, 1, -1).SetDelay(0.5f);


        }
    }
    public void hideDialog(){
        // Zero scale hides the text until the next showDialog grows it back to one.
        transform.localScale = new Vector3(0f, 0f, 0f);
        if (transform.GetComponent<Image>() != null)
            transform.GetComponent<Image>().color = Color.white;
    }

    
}
