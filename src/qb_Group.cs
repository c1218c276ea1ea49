/*
 * Collects GameObjects as children of one named group so they can be shown or hidden together or
 * removed along with the group.
 */
using System;
using UnityEngine;

public class qb_Group : MonoBehaviour {
    public String groupName;

    public void AddObject(GameObject newObject) {
        newObject.transform.parent = this.transform;
    }

    private bool visible;
    private bool frozen;

    public void Hide() {
        visible = false;
        // Only direct children are switched; deeper objects follow their parent's active state.
        foreach (Transform t in transform) t.gameObject.SetActive(visible);
    }

    public void Show() {
        visible = true;
        foreach (Transform t in transform) t.gameObject.SetActive(visible);
    }

    public void Freeze() {
        frozen = true;
    }

    public void UnFreeze() {
        frozen = false;
    }

    public void CleanUp() {
        // Destroys the group and all its children at once, not at the end of the frame.
        DestroyImmediate(gameObject);
    }
}
