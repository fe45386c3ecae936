/*
 * Shows a message by setting the label's text and activating it; Awake publishes the instance as
 * msg.
 */
using UnityEngine;

public class ShowMessage : MonoBehaviour {
    public static ShowMessage msg;
    public UILabel msgLabel;

    void Awake() {
        msg = this;
    }

    public void showMsg(string text) {
        msgLabel.text = text;
        msgLabel.gameObject.SetActive(true);
    }
}
