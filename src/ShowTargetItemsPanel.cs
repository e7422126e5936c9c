/*
 * Declares a TargetItemsPanel subtype that adds no members of its own.
 */
using UnityEngine;

public class ShowTargetItemsPanel : TargetItemsPanel {

}
