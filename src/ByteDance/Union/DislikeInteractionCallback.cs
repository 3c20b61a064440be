/*
 * Implements the SDK's Java dislike callback interface through AndroidJavaProxy and forwards each
 * callback to the C# listener.
 */
using UnityEngine;

namespace ByteDance.Union
{
    /// <summary>
    /// Dislike 自定义Listener
    /// </summary>
    internal sealed class DislikeInteractionCallback : AndroidJavaProxy
    {
        private readonly IDislikeInteractionListener listener;

        /// <summary>
        /// The interface name string must match the Java interface's binary name exactly.
        /// </summary>
        public DislikeInteractionCallback(IDislikeInteractionListener listener)
            : base("com.bytedance.sdk.openadsdk.TTAdDislike$DislikeInteractionCallback")
        {
            this.listener = listener;
        }

        /// <summary>
        /// 当用户选择不喜欢原因后，就会回调此方法,传递当前选中的position和value值
        /// </summary>
        public void onSelected(int position, string value)
        {
            // Java calls onSelected and onCancel by name, so these lower-case names must stay as
            // they are. The listener call goes through UnityDispatcher.PostTask rather than being
            // run directly on the calling Java thread.
            UnityDispatcher.PostTask(() => listener.OnSelected(position, value));
        }

        /// <summary>
        /// 点击“取消”后的回调方法
        /// </summary>
        public void onCancel()
        {
            UnityDispatcher.PostTask(() => listener.OnCancel());
        }
    }
}
