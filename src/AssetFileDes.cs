/// <summary>
/// Holds one asset file's name, MD5 string and unpacked length, assigned in the constructor and
/// read-only outside the class.
/// </summary>
public class AssetFileDes
{
    public AssetFileDes(string fileName,string md5, int length)
    {
        this.fileName = fileName;
        this.md5 = md5;
        this.length = length;
    }

    public string fileName { get; private set; }
    public string md5 { get; private set; }
    public int length { get; private set; }//解压后文件长度，用于判断空间是否够用
}
