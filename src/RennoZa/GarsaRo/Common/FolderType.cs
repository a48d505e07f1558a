/*
 * Selects the folder kind passed to getFileFolder and getFileName.
 */
namespace RennoZa.GarsaRo.Common
{
    public enum FolderType
    {
        ftBase, ftTemp, ftAtt, ftThumb, ftRec
    }
}
