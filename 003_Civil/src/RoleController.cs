/*
 * Tints a unit's renderers for ghost and hit-flash effects, then restores them from saved copies.
 * Awake uses the skinned renderers if there are any, otherwise the mesh renderers, and isSkin
 * selects that same array in every later method. The ghost and flash setters pass each renderer to
 * MaterialController with a colour. CancelMaterialGhost assigns the saved materials back, and the
 * flash coroutine steps the colour down to the saved values.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;

public class RoleController : MonoBehaviour
{
    SkinnedMeshRenderer[] skinnedMeshRenderer;
    MeshRenderer[] meshRenderers;

    Color ghostColor = Color.gray;
    Color flashingColor = Color.white;

    bool isFlashing;

    Material[] materials;
    Material[][] savedMaterials;
    Color[][] savedColors;

    bool isSkin;

	/// <summary>
	/// Saves the materials and colours of every renderer so each can later be reset to its own.
	/// Without skinned meshes it expects at least one MeshRenderer.
	/// </summary>
	void Awake()
	{
        skinnedMeshRenderer = this.GetComponentsInChildren<SkinnedMeshRenderer>();
        if (skinnedMeshRenderer.Length == 0)
        {
            isSkin = false;
            meshRenderers = this.GetComponentsInChildren<MeshRenderer>();
            materials = meshRenderers[0].materials;
        }else
        {
            isSkin = true;
            materials = skinnedMeshRenderer[0].materials;
        }

        Renderer[] renderers = isSkin ? (Renderer[])skinnedMeshRenderer : meshRenderers;
        savedMaterials = new Material[renderers.Length][];
        savedColors = new Color[renderers.Length][];
        for (int i = 0; i < renderers.Length; i++)
        {
            // Renderer 0 reuses the array read above, so savedMaterials and savedColors rows line
            // up with the renderer array by index.
            savedMaterials[i] = i == 0 ? materials : renderers[i].materials;
            savedColors[i] = new Color[savedMaterials[i].Length];
            for (int j = 0; j < savedMaterials[i].Length; j++)
            {
                savedColors[i][j] = savedMaterials[i][j].GetColor("_Color");
            }
        }

	}

    public void SetMatrialGhost(Puppet vo)
    {
        if (vo.VO.BelongForce == Civil.Const.Force.force_1)
        {
            // The tint stays gray. Units of force_1 get alpha 0.5 and all others 0.25.
            ghostColor.a = 0.5f;
        }
        else
        {
            ghostColor.a = 0.25f;
        }
        if (isSkin)
        {
            // The unit's Id, as a string, is the name handed to MaterialController with each
            // renderer.
            this.ForAction(skinnedMeshRenderer, vo.Id.ToString(), setGhost);
        }
        else
        {
            this.ForAction(meshRenderers, vo.Id.ToString(), setGhost);
        }
    }

    void setGhost(Renderer renderer, string strName)
    {
        Dictionary<string, object> properties = new Dictionary<string, object>();
        properties.Add("_Color", ghostColor);
        MaterialController.ChangeGhostMaterial(renderer, strName, properties);
    }

    public void CancelMaterialGhost()
    {
        if (isSkin)
        {
            for (int i = 0; i < skinnedMeshRenderer.Length; i++)
            {
                var v = skinnedMeshRenderer[i];
                // Index i is valid because savedMaterials was built from this same array in Awake.
                v.materials = savedMaterials[i];
            }
        }
        else
        {
            for (int i = 0; i < meshRenderers.Length; i++)
            {
                var v = meshRenderers[i];
                v.materials = savedMaterials[i];
            }

        }
       
    }

    public void SetMaterialFlashing(int id)
    {
        // A flash requested while one is running is dropped; the coroutine clears the flag about
        // 0.2 s later.
        if (isFlashing)
        {
            return;
        }
        isFlashing = true;
        if (isSkin)
        {
            this.ForAction(skinnedMeshRenderer, id.ToString(), setFlashing);
        }
        else
        {
            this.ForAction(meshRenderers, id.ToString(), setFlashing);
        }
        StartCoroutine(CancelMaterialFlashing());
    }

    void setFlashing(Renderer renderer, string id)
    {
        Dictionary<string, object> properties = new Dictionary<string, object>();
        // Color.white * 5 scales every channel, alpha included, to 5 for an over-bright flash.
        properties.Add("_Color", Color.white * 5) ;
        MaterialController.SetFlashingMaterial(renderer,id, properties);
    }

    void cancelFlashing(Renderer renderer)
    {
        MaterialController.CancelFlashingMaterial(renderer);
    }


    /// <summary>
    /// The flash steps down over about 0.2 seconds: 0.1 s at full strength, then white at 2.5, then
    /// 1.5, then the saved colours.
    /// </summary>
    IEnumerator CancelMaterialFlashing()
    {
        yield return new WaitForSeconds(0.1f);
 
        // Putting the saved materials back first makes the colour steps below write onto them; it
        // also clears any ghost tint.
        CancelMaterialGhost();

        if (isSkin)
        {
            this.ForAction(skinnedMeshRenderer, updateRender);
        }
        else
        {
            this.ForAction(meshRenderers, updateRender);
        }

        yield return new WaitForSeconds(0.05f);

        if (isSkin)
        {
            this.ForAction(skinnedMeshRenderer, updateRenderSecond);
        }
        else
        {
            this.ForAction(meshRenderers, updateRenderSecond);
        }

        yield return new WaitForSeconds(0.05f);

        if (isSkin)
        {
            this.ForAction(skinnedMeshRenderer, updateRenderNormal);
        }
        else
        {
            this.ForAction(meshRenderers, updateRenderNormal);
        }

        isFlashing = false;
    }

    /// <summary>
    /// Writes to the flashingColor field.
    /// </summary>
    void updateRenderSecond(Renderer renderer)
    {
        flashingColor = Color.white * 1.5f;
        flashingColor.a = 1;

        Material[] mals = renderer.materials;
        int count = mals.Length;
        for (int i = 0; i < count; i++)
        {
            renderer.materials[i].SetColor("_Color", flashingColor);
        }
    }
    void updateRenderNormal(Renderer renderer)
    {
        Renderer[] arr = isSkin ? (Renderer[])skinnedMeshRenderer : meshRenderers;
        // IndexOf finds the renderer's row in savedColors, which relies on the array order used in
        // Awake.
        int index = Array.IndexOf(arr, renderer);
        Material[] mals = renderer.materials;
        int count = mals.Length;
        for (int i = 0; i < count; i++)
        {
            // Each material gets back the _Color it had at Awake.
            renderer.materials[i].SetColor("_Color", savedColors[index][i]);
        }
    }

    void updateRender(Renderer renderer)
    {
        // Alpha is forced back to 1 after the 2.5 scaling.
        flashingColor = Color.white * 2.5f;
        flashingColor.a = 1;

        Material[] mals = renderer.materials;
        int count = mals.Length;
        for (int i = 0; i < count; i++)
        {
            renderer.materials[i].SetColor("_Color", flashingColor);
        }
    }

    /// <summary>
    /// This overload is for one-argument steps; the other passes the same string to every renderer.
    /// </summary>
    void ForAction(Renderer[] arr, Callback<Renderer> callback)
    {
        for (int i = 0, max = arr.Length; i < max; i++)
        {
            callback(arr[i]);
        }
    }

    void ForAction(Renderer[] arr, string p, Action<Renderer, string> callback)
    {
        for (int i = 0, max = arr.Length; i < max; i++)
        {
            callback(arr[i],p);
        }
    }

}
