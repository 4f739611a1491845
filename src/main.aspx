<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="main.aspx.cs" Inherits="PelriBex.main" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>主页</title>
    <style>
        body { margin: 0; font: 13px sans-serif; }
        #regionLeft { position: absolute; top: 40px; left: 0; bottom: 0; width: 230px; overflow: auto; border-right: 1px solid #ccc; }
        #mainRegion { position: absolute; top: 40px; left: 231px; right: 0; bottom: 0; }
        #tabHeads a { display: inline-block; padding: 3px 8px; border: 1px solid #ccc; margin-right: 2px; }
        #tabBodies iframe { width: 100%; height: calc(100vh - 80px); border: 0; }
        .x-Menu { position: absolute; background: #fff; border: 1px solid #888; z-index: 20; }
    </style>
    <script>
        // Opens url in a tab of the tab strip, or shows the tab if it is open already.
        function addTab(id, url, text) {
            var heads = document.getElementById('tabHeads'), bodies = document.getElementById('tabBodies');
            var frame = document.getElementById('tab_' + id);
            if (!frame) {
                var head = document.createElement('a');
                head.href = 'javascript:;'; head.innerText = text; head.id = 'head_' + id;
                head.onclick = function () { showTab(id); };
                heads.appendChild(head);
                frame = document.createElement('iframe');
                frame.id = 'tab_' + id; frame.name = 'main';
                bodies.appendChild(frame);
            }
            frame.src = url;
            showTab(id);
        }
        function showTab(id) {
            var frames = document.getElementById('tabBodies').children;
            for (var i = 0; i < frames.length; i++) { frames[i].style.display = frames[i].id == 'tab_' + id ? 'block' : 'none'; }
            document.getElementById('Tab1').style.display = id ? 'none' : 'block';
        }
    </script>
</head>
<body>
    <form id="form1" runat="server">
        <ext:PageManager ID="PageManager1" runat="server" />
        <ext:RegionPanel ID="regionPanel" runat="server">
            <ext:Region ID="regionTop" runat="server">
                <ext:Toolbar ID="Toolbar1" runat="server">
                    <ext:ToolbarText ID="txtUser" runat="server" />
                    <ext:ToolbarText ID="txtOnlineUserCount" runat="server" />
                    <ext:ToolbarText ID="txtCurrentTime" runat="server" />
                    <ext:Button ID="btnShowHideHeader" runat="server" Text="隐藏菜单" EnablePostBack="false"
                        OnClientClick="var l=document.getElementById('regionLeft');l.style.display=l.style.display=='none'?'block':'none';" />
                    <ext:Button ID="btnRefresh" runat="server" Text="刷新" EnablePostBack="false" OnClientClick="location.replace(location.href);" />
                    <ext:Button ID="btnHelp" runat="server" Text="帮助" EnablePostBack="false" />
                    <ext:Button ID="btnExit" runat="server" Text="退出" ConfirmText="确定退出系统？" OnClick="btnExit_Click" />
                </ext:Toolbar>
            </ext:Region>
            <ext:Region ID="regionLeft" runat="server">
                <ext:Tree ID="treeMenu" runat="server" />
            </ext:Region>
            <ext:Region ID="mainRegion" runat="server">
                <ext:TabStrip ID="mainTabStrip" runat="server">
                    <div id="tabHeads"><a href="javascript:;" onclick="showTab('')">首页</a></div>
                    <ext:Tab ID="Tab1" runat="server">
                        <ext:ContentPanel ID="ContentPanel1" runat="server">欢迎使用。请从左侧菜单打开页面。</ext:ContentPanel>
                    </ext:Tab>
                    <div id="tabBodies"></div>
                </ext:TabStrip>
            </ext:Region>
        </ext:RegionPanel>
        <ext:Window ID="Window1" runat="server" />
    </form>
</body>
</html>
