/*
 * Builds and strips type-tagged resource names. For type 3 and above, FormatResName prepends the
 * ResNameTable entry and a colon, and GetOriginResName cuts that many characters back off. For
 * types below 3, the path is left bare. The same type must be passed to both calls so the cut
 * length matches the added prefix.
 */
using UnityEngine;

namespace OFrameWork
{
    public static class ResUtil
    {
        /// <summary>
        /// 对资源的路径字符串进行规范化处理（可满足多资源管理需求，且其规则与其它资源处规则保持一致）
        /// </summary>
        public static string FormatResName(this string selfFilePath, int type = 3)
        {
            if (type < 3)
            {
                return string.Format("{0}", selfFilePath);
            }
            else
            {
                // Example: type 3 with "ui/a" gives "Resources/:ui/a", and GetOriginResName with
                // type 3 drops 10 + 1 characters, returning "ui/a".
                return string.Format("{0}:{1}", ResNameTable[type], selfFilePath);
            }
        }

        /// <summary>
        /// 对资源的路径字符串进行规范化处理，还原成资源原始路径字符串（可满足多资源管理需求，且其规则与其它资源处规则保持一致）
        /// </summary>
        public static string GetOriginResName(this string selfFilePath, int type = 3)
        {
            string resPath = selfFilePath;
            if (type >= 3)
            {
                resPath = resPath.Substring(GetResNameTitleSize(type) + 1);
            }

            return resPath;
        }

        public static string GetOriginResNameByString(this string selfFilePath)
        {

            string resPath = selfFilePath;
            for (int i = 3; i < ResNameTable.Length; i++)
            {
                string itemStartStr = ResNameTable[i];
                // Matches anywhere in the string, and a later table entry overwrites an earlier
                // match, so the last matching type decides how many leading characters are cut.
                if (selfFilePath.Contains(itemStartStr))
                {
                    resPath = selfFilePath.Substring(GetResNameTitleSize(i) + 1);
                }
            }
            return resPath;
        }

        public static string GetResNameTitle(int type = 3)
        {
            return ResNameTable[type];
        }
        public static int GetResNameTitleSize(int type = 3)
        {
            // Types below 3 carry no title, so nothing is cut for them.
            return type < 3 ? 0 : ResNameTable[type].Length;
        }

        public static int getResTypeByName(string name)
        {

            // Default when no table entry occurs in the name.
            int type = 3;
            for (int i = 0,length = ResNameTable.Length; i < length; i++)
            {
                string itemStartStr = ResNameTable[i];
                // Scans from index 0 and stops at the first entry found anywhere in the name, so
                // earlier entries take precedence.
                if (name.Contains(itemStartStr))
                {
                    type = i;
                    break;
                }
            }
            return type;
        }

        /// <summary>
        /// The array index is the resource type, and the first three entries are types stored
        /// without a title.
        /// </summary>
        public static  string[] ResNameTable = new string[]
        {
            "assetBundle",
            "ABAsset",
            "ABScene",
            "Resources/",//不推荐使用
            "NetImage:",//从网络服务实时拿的图片，用于显示配置图片
            "HotUpdateRes:",//热更新资源
            "LocalSprite:",
            "LocalTexture:",
            "LocalText:",
            "LocalAudioClip:",
            "LocalTextAsset:",
        };
    }
}
