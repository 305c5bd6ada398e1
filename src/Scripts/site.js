// 页面共用脚本：城市下拉框的选项来自 City.ashx；地图页（在线地图不可用，以列表代替）列出终端并发送信息
function ajax(url, done) {
    var x = new XMLHttpRequest();
    x.open('GET', url);
    x.onload = function () { done(x.responseText); };
    x.send();
}
// 城市选项，选中隐藏域中已有的城市
function loadCities(select, hidden) {
    ajax('../BLL/City.ashx?action=GetCityLists', function (text) {
        var list = JSON.parse(text), s = document.getElementById(select);
        for (var i = 0; i < list.length; i++) s.add(new Option(list[i].Name, list[i].SelfCode));
        s.value = document.getElementById(hidden).value;
    });
}
// 终端列表，每行一个发送按钮
function loadTerminals() {
    ajax('../BLL/TerminalAsh.ashx?action=getDataForMap', function (text) {
        var list = JSON.parse(text), html = '';
        for (var i = 0; i < list.length; i++)
            html += '<li>' + list[i].TownName + ' ' + list[i].Phone + ' ' + list[i].Statuss +
                ' <button type="button" onclick="sendTo(\'' + list[i].Phone + '\')">发送</button></li>';
        document.getElementById('terminals').innerHTML = html;
    });
}
function sendQuery() {
    var times = document.getElementById('sendTimes');
    return '&sendMsg=' + encodeURIComponent(document.getElementById('sendMsg').value) +
        '&sendTimes=' + encodeURIComponent(times ? times.value : '1');
}
function sendTo(phone) {
    ajax('../BLL/TerminalAsh.ashx?sendaction=sendMsg&phone=' + phone + sendQuery(), alert);
}
function sendToAll() {
    ajax('../BLL/TerminalAsh.ashx?action=sendMsgGroup' + sendQuery(), alert);
}
