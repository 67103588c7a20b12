/*
 * Marks one battle puppet as the current focus by parenting a pooled indicator effect under it and
 * drawing a circular attack-range outline around its viewer. Indicator effects are pooled in a
 * factory keyed by the puppet's force: SetFocus pulls from that pool and RemoveFocus pushes back
 * into it. One shared outline object is created lazily, shown on focus and hidden and reparented
 * on removal. The constructor publishes the instance and subscribes to messenger events, and
 * Dispose removes those same subscriptions.
 */
using System;
using UnityEngine;


namespace Civil.Modules.Battle.Mng
{
    /// <summary>
    /// 焦点(角色/NPC/怪物) 对象，手机操作，指示对象
    /// </summary>
    public class FocusManager : IDispose
    {

        public FocusManager()
        {
            // The last constructed instance wins; Dispose sets it back to null.
            Instance = this;
            factory = new Misc.iFactory();
            Messenger.AddListener("OnTouchPlayer", ShowAttackRange);
            Messenger.AddListener("UnTouchPlayer", HideAttackRange);
            Messenger.AddListener<Puppet>("player_dead", OnPlayerDead);
        }




        public static FocusManager Instance { get; private set; }
        private Misc.iFactory factory;
        /// <summary>
        /// The puppet currently tracked as focus; it stays null when focus was set with onlyYou
        /// false.
        /// </summary>
        private Puppet focusObj;
        private GameObject attackRangeShape;
        private GameObject signObj;

        public override void Dispose(bool gc = false)
        {
            Instance = null;
            focusObj = null;
            if (factory != null)
                factory.Dispose();
            factory = null;
            // The outline is destroyed after a 0.03 second delay rather than pooled.
            if (attackRangeShape != null)
                UnityEngine.Object.DestroyObject(attackRangeShape, .03f);
            attackRangeShape = null;
            Messenger.RemoveListener("OnTouchPlayer", ShowAttackRange);
            Messenger.RemoveListener("UnTouchPlayer", HideAttackRange);
            Messenger.RemoveListener<Puppet>("player_dead", OnPlayerDead);
        }

        public void SetFocus(Puppet puppet, bool onlyYou = true)
        {
            // Refocusing the same puppet does nothing, so the effect and outline are not rebuilt.
            if (puppet == focusObj)
                return;

            RemoveFocus(focusObj);
            // Range is in hundredths of a unit: sight distance plus body radius scaled by 100, so
            // Sd 300 and radius 0.5 give 350, drawn as a 3.5 unit circle.
            ShowAttackRange(puppet.Viewer, (int)(puppet.VO.Sd + puppet.BodyRadius() * 100));

            // Reuse an indicator from this force's pool, and load a fresh prefab only when the
            // pool has none.
            GameObject tmpObj = factory.Pull(puppet.VO.BelongForce.ToString()) as GameObject;
            if (tmpObj == null)
                tmpObj = LoadEffect(getEffectName(puppet));

            tmpObj.SetActive(true);
            tmpObj.transform.parent = puppet.Trans.transform;
            tmpObj.transform.localPosition = Vector3.zero;

            puppet.FocusEffect = tmpObj;
            // With onlyYou false the effect stays on the puppet but is untracked, so a later
            // SetFocus does not detach it; only RemoveFocus on that puppet returns it to the pool.
            if (onlyYou)
                focusObj = puppet;
            else
                focusObj = null;


        }

        public void RemoveFocus(Puppet puppet)
        {
            // The shared outline is hidden even when the puppet carries no effect.
            HideAttackRange();
            if (puppet != null && puppet.FocusEffect != null)
            {
                var effect = puppet.FocusEffect;
                // Reparenting before pooling keeps the effect from being destroyed along with the
                // puppet's object.
                effect.transform.parent = EffectManager.GetBattleEffectRoot();
                factory.Push(puppet.VO.BelongForce.ToString(), effect, false);
                effect.SetActive(false);
                puppet.FocusEffect = null;
            }
            // Focus is cleared only when the removed puppet is the tracked one.
            if (focusObj == puppet)
                focusObj = null;

        }

        string getEffectName(Puppet puppet)
        {
            return puppet.VO.BelongForce.Equals(Const.Force.Player) ? "line_zhun" : "line_xuan";
        }

        void OnPlayerDead(Puppet player)
        {
            RemoveFocus(player);
        }

        void ShowAttackRange(object go, object range)
        {
            if (attackRangeShape == null)
                attackRangeShape = LoadEffect("gongjifanwei");
            attackRangeShape.SetActive(true);
            GameObject playerGameObject = (GameObject)go;
            attackRangeShape.transform.parent = playerGameObject.transform;
            attackRangeShape.transform.localRotation = new Quaternion();
            attackRangeShape.transform.localPosition = new Vector3(0, 0.1f, 0);
            // The range arrives in hundredths, so 250 becomes a 2.5 unit radius.
            float radius = (int)range / 100f;

            LineRenderer lr = attackRangeShape.GetComponent<LineRenderer>();
            BetterList<Vector3> lrv3 = new BetterList<Vector3>();
            // Samples the circle every 0.1 radians in the XZ plane, which gives about 63 points
            // for a full turn.
            for (float rad = 0; rad < Mathf.PI * 2; rad += .1f)
            {
                float x = radius * Mathf.Cos(rad);
                float y = radius * Mathf.Sin(rad);
                Vector3 v = new Vector3(x, 0, y);
                lrv3.Add(v);
            }
            lr.SetVertexCount(lrv3.size + 1);
            int i = 0;
            for (i = 0; i < lrv3.size; i++)
            {
                lr.SetPosition(i, lrv3[i]);
            }
            // The extra final vertex repeats the first so that the line closes into a ring.
            lr.SetPosition(i, lrv3[0]);


        }

        void HideAttackRange()
        {
            if (attackRangeShape != null)
            {
                attackRangeShape.SetActive(false);
                attackRangeShape.transform.parent = EffectManager.GetBattleEffectRoot();
            }

        }

        GameObject LoadEffect(string name)
        {
            GameObject obj = null;
            try
            {

                obj = ResourceLoader.Instantiate(ResPath.EffectsPath + name);

            }
            catch
            {

                // On a failed load the error is logged and null is returned to the caller.
                Debug.LogError("特效没有：" + name);
            }
            return obj;
        }


    }

}
