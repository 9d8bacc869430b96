/*
 * Two small data types: DetailError carries four strings for one result row (the user's operation,
 * a key name, a system location and the result message) through plain get/set properties, and
 * EmailNameKey groups an email, a name and a path so the three together can serve as one key in
 * hash-based collections.
 */
using System.Web;
using Config;
using LogManager;

/// <summary>
/// 共用的明細格式
/// </summary>
public class DetailError {
    /// <summary>
    /// 排序用 [使用者執行操作]
    /// </summary>
    string _Order;

    /// <summary>
    /// KeyName [Email使用Email位址], [其他使用設定檔內的ID值]
    /// </summary>
    string _KeyName;

    /// <summary>
    /// 系統位置
    /// </summary>
    string _Line;

    /// <summary>
    /// 執行結果訊息
    /// </summary>
    string _Reason;

    /// <summary>
    /// [使用者執行操作]
    /// </summary>
    public string Order {
        get {
            return this._Order;
        }
        set {
            this._Order = value;
        }
    }

    /// <summary>
    /// [Email使用Email位址], [其他使用設定檔內的ID值]
    /// </summary>
    public string KeyName {
        get {
            return this._KeyName;
        }
        set {
            this._KeyName = value;
        }
    }

    /// <summary>
    /// 系統位置
    /// </summary>
    public string Line {
        get {
            return this._Line;
        }
        set {
            this._Line = value;
        }
    }

    /// <summary>
    /// 執行結果訊息
    /// </summary>
    public string Reason {
        get {
            return this._Reason;
        }
        set {
            this._Reason = value;
        }
    }
}

public class EmailNameKey {
    public string Email;
    public string Name;
    public string Path;
    public override bool Equals(object obj) {
        EmailNameKey key = obj as EmailNameKey;
        if (key == null)
            return false;
        // Two keys are equal only when all three fields match with ordinal string equality; null
        // on both sides counts as a match, and any object that is not an EmailNameKey is never
        // equal.
        return this.Email == key.Email && this.Name == key.Name && this.Path == key.Path;
    }

    public override int GetHashCode() {
        // Summing the three hashes keeps equal keys on equal hash codes, as Dictionary and HashSet
        // require.
        return this.Email.GetHashCode() + this.Name.GetHashCode() + this.Path.GetHashCode();
    }
}
