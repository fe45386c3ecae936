/*
 * Owns the one medical-kit prop, priced at 50 coins, and keeps the decoy object handed in.
 */
using UnityEngine;

public class PropManagerR {
    private PropR medical = new PropR { price = 50 };
    public GameObject decoyPref;

    public PropR getMedical() {
        return medical;
    }

    public void SetDecoyPref(GameObject pref) {
        decoyPref = pref;
    }
}
