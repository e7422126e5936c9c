/*
 * Builds a grid of cell sprites under a panel from a level config, once per instance.
 * SetLevelConfig stores the config and calls DrawMap. After the first draw, mapDrawn blocks any
 * redraw, so later configs change nothing. A draw destroys the tracked sprites and every child of
 * the panel, then shifts the panel. It then reuses or adds a sprite for each available cell, keyed
 * "x_y" in the cells dictionary.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class Minimap : MinimapAbstract
{


    public CellConfigSprite spritePrefab;
    public GameObject mapPanel;

    
    private LevelConfig levelConfig;
    private bool mapDrawn = false;
    private Dictionary<string, CellConfigSprite> cells = new Dictionary<string, CellConfigSprite>();
    

    
    internal override void  SetLevelConfig(LevelConfigAbstract newlevelConfig)
	{
        // Throws if the passed config is not a LevelConfig.
        levelConfig = (LevelConfig)newlevelConfig;
        DrawMap();
    }

    private void DrawMap() {
        if (!mapDrawn)
        {
            ClearCells();
            int numberOfColumns = levelConfig.numberOfColumns;
            int numberOfRows = levelConfig.numberOfRows;
            // Offsets the panel relative to a 9 by 9 grid: 7 columns and 7 rows move it by
            // (9-7)*26/2 = 26 right and 26 down. Because of +=, the shift is added to the panel's
            // current position rather than replacing it.
            GetMapPanel().transform.localPosition += new Vector3((9 - numberOfColumns) * 26 / 2f, -(9 - numberOfRows) * 26 / 2f, 0);
		
            for (int i = 0; i < numberOfColumns; i++)
            {
                for (int j = 0; j < numberOfRows; j++)
				{
                    // rows is indexed by the row j, and each row's cells by the column i.
                    CellConfig cellConfig = levelConfig.rows[j].cells[i];
                    if (cellConfig.isAvalable)
                    {
                        CellConfigSprite cell = GetCell(i, j);
                        if (cell == null)
                        {
                            cell = NGUITools.AddChild(GetMapPanel(), spritePrefab.gameObject).GetComponent<CellConfigSprite>();
                            AddCell(i, j, cell);
                        }
                        cell.SetConfig(cellConfig);
                        cell.SetPosition(i, j);
                    }
                }
            }
            mapDrawn = true;
        }
    }

    private GameObject GetMapPanel() {
        if (mapPanel != null)
        {
            return mapPanel;
        }
        else
        {
            return gameObject;
        }
    }

    private CellConfigSprite GetCell(int x, int y) {
        string key = x + "_" + y;
        if (!cells.ContainsKey(key))
        {
            cells.Add(key, null);
        }
        return cells[key];
    }

    private void AddCell(int x, int y, CellConfigSprite cell) {
        string key = x + "_" + y;
        if (!cells.ContainsKey(key))
        {
            cells.Add(key, null);
        }
        cells[key] = cell;
    }

    private void ClearCells()
    {

        foreach (KeyValuePair<string, CellConfigSprite> entry in cells)
        {
            CellConfigSprite cell = entry.Value ;
            if (cell != null)
            {
                NGUITools.DestroyImmediate(cell.gameObject);
            }
        }
        cells.Clear();
        // The children are copied into a list first so that destroying them does not change the
        // collection being iterated. This also removes children that were never tracked in cells.
        foreach (Transform child in GetMapPanel().transform.Cast<Transform>().ToList())
        {
            NGUITools.DestroyImmediate(child.gameObject);
        }
    }

  
}
