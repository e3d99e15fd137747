/*
 * Adds two public integer counters to AnimateEffect; no code here reads them.
 */
using UnityEngine;

public class AnimateEffectCurved: AnimateEffect {

    public int counter;
    public int maxCounter;

}
