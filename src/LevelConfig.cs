/*
 * Level grid made of rows of cells, each cell marked available or not, along with the column and
 * row counts.
 */
using UnityEngine;

public class LevelConfig : LevelConfigAbstract
{
    public int numberOfColumns;
    public int numberOfRows;
    public RowConfig[] rows;
}

public class RowConfig
{
    public CellConfig[] cells;
}

public class CellConfig
{
    public bool isAvalable;
}
