/*
 * Pools floating-number objects. Instances announced by the hide_hp_effect message, or passed to
 * AddToFactory, are pushed onto a stack. getEffect pops one for reuse, or instantiates the
 * FlyingNums prefab when the stack is empty. Dispose releases the stack and removes the listener.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Civil.Modules.Battle.Mng
{
    /// <summary>
    /// 飘字工厂
    /// </summary>
    public class NumsFactory
    {
        public NumsFactory()
        {
            Instance = this;
            factory = new Misc.Stack();
            initEventListener();
        }


        static NumsFactory()
        {
            Instance = null;
        }

        public static NumsFactory Instance { get; private set; }
        readonly Misc.Stack factory;

        private void initEventListener()
        {
            Messenger.AddListener<FlyingNums>("hide_hp_effect", OnHideHpEffect);
        }
        public void Dispose()
        {
            factory.Dispose();
            Messenger.RemoveListener<FlyingNums>("hide_hp_effect", OnHideHpEffect);
        }

        void OnHideHpEffect(FlyingNums effect)
        {
            factory.Push(effect);
        }

        public void AddToFactory(FlyingNums effect)
        {
            OnHideHpEffect(effect);
        }


        public FlyingNums getEffect()
        {

            string id = "Prefabs/Battle/FlyingNums";

            if (factory.HasItem)
            {
                // A popped item that is not a FlyingNums yields null here and falls through to a
                // fresh instantiation.
                FlyingNums g = factory.Pop() as FlyingNums;
                if (g != null)
                    return g;
            }
            GameObject go = ResourceLoader.Instantiate(id);
            return go.GetComponent<FlyingNums>();

        }
    }
}
