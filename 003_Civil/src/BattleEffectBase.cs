/*
 * Base for one-shot battle effects. Play stores the effect name and owner id and asks the asset
 * loader to load the effect resource. When loading finishes, it runs the subclass's OnPlay and
 * then Dispose. Subclasses set their parameters before Play and must read effectName inside
 * OnPlay, because Dispose clears it afterwards.
 */
using System;
using UnityEngine;
using System.Collections;
using Config;
using DestMath;

public abstract class BattleEffectBase{
    protected string effectName;
    protected int ownerId;

    protected abstract void OnPlay();

    public virtual void Dispose(){
        effectName = null;
    }

    public void Play(string effectName, int ownerId){
        // A null or empty name returns before any load, so OnPlay never runs.
        if (string.IsNullOrEmpty(effectName))
            return;
        this.ownerId = ownerId;
        this.effectName = effectName;
        if (EffectManager.Instance != null){
            // StartCoroutine runs the body up to its first yield at once, so AsyncLoad is issued
            // during this call in both branches.
            EffectManager.Instance.StartCoroutine(StartCoroutineAsyncLoad());
        }
        else{
            AsyncLoad(this.effectName);
        }
    }

    void onLoadFinsh(Asset asset){
        try{
            OnPlay();
        }
        catch (Exception e){
            UnityEngine.Debug.LogException(e);
        }
        this.Dispose();
    }


    private IEnumerator StartCoroutineAsyncLoad(){
        AsyncLoad(effectName);
        yield return null;
    }

    private void AsyncLoad(string effectName){
        SingletonMono<AssetLoader>.GetInstance().AsyncLoad(ResPath.EffectsPath + effectName, onLoadFinsh);
    }

    protected GameObject GetEffect(string effectName, bool autoDestroy = true, float survivalTime = 2f, bool showAtStart = true){
        return EffectManager.GetEffect(effectName, autoDestroy, survivalTime, showAtStart);
    }

    protected GameObject GetPlayerObj(int id){
        return EffectManager.GetPlayerObj(id);
    }
}
