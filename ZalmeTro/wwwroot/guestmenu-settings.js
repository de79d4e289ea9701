(function () {
  var status = document.getElementById('status');
  var config = document.getElementById('config');

  fetch('/api/restaurant/guestmenuconfig')
    .then(function (r) { return r.status === 404 ? {} : r.json(); })
    .then(function (json) { config.value = JSON.stringify(json, null, 2); })
    .catch(function () { status.textContent = 'Не удалось прочитать конфиг.'; });

  document.getElementById('save').onclick = function () {
    var body;
    try { body = JSON.stringify(JSON.parse(config.value)); }
    catch (e) { status.textContent = 'Некорректный JSON.'; return; }
    fetch('/api/restaurant/guestmenuconfig', { method: 'POST', headers: { 'Content-Type': 'application/json' }, body: body })
      .then(function (r) { status.textContent = r.ok ? 'Сохранено.' : 'Ошибка сохранения.'; });
  };

  document.getElementById('upload').onclick = function () {
    var file = document.getElementById('logo').files[0];
    if (!file) { status.textContent = 'Выберите файл.'; return; }
    var form = new FormData();
    form.append('file', file);
    fetch('/api/restaurant/guestmenulogo', { method: 'POST', body: form })
      .then(function (r) { return r.json(); })
      .then(function (res) {
        if (res.url) { document.getElementById('preview').src = res.url; status.textContent = 'Логотип загружен.'; }
        else status.textContent = res.error || 'Ошибка загрузки.';
      });
  };
})();
