/*
 * Plays the stronghold capture effect, then updates the city inner panel and runs a callback.
 * OpenWinEffect shows the object, instantiates the effect prefab on first use and starts Hide.
 * After 2.2 seconds, Hide turns the effect off, asks an open CityInnerPanel to play its gang icon
 * change for the given stronghold, and invokes the callback.
 */
using System.Collections;
    using UnityEngine;
    using Config;
    using System;
    using System.Collections.Generic;
    
    public class CityWarWinEffect : WindowLayerBase {

        private GameObject winEffectObj;

        public override void Dispose()
        {
        }

        public override void Initialize()
        {
            // The object starts hidden until OpenWinEffect runs.
            this.gameObject.SetActive(false);
        }

        public void OpenWinEffect(Action callAction, CityWarStrongholdType type, int stronghold)
        {
            this.gameObject.SetActive(true);

            if (winEffectObj == null)
            {
                winEffectObj = ResourceLoader.Instantiate("Effects/YT_pre/ui_zhanling_cg", this.gameObject);
            }

            winEffectObj.SetActive(true);

            StartCoroutine(Hide(callAction, type, stronghold));

        }

        IEnumerator Hide(Action callAction, CityWarStrongholdType type, int stronghold)
        {
            yield return new WaitForSeconds(2.2f);
            winEffectObj.SetActive(false);
            CityInnerPanel cityInnerPanel = WindowStack.Instance.GetWindow(WindowResId.CityInnerPanel) as CityInnerPanel;
            if (cityInnerPanel != null)
            {
                cityInnerPanel.GetChangeGangIconEffect(type,stronghold);
            }
            if (callAction != null)
            {
                callAction();
            }
        }
    }
