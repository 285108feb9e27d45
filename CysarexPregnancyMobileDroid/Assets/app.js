// Sends a tapped element's data-action (navigate, link, phone, email, save) and data-data to the app;
// a data-call link sends the phone action with its number.
document.addEventListener('click', function (e) {
  var el = e.target.closest('[data-action], [data-call]');
  if (!el) return;
  e.preventDefault();
  var call = el.dataset.call;
  CSharp.HandleMessage(JSON.stringify(call !== undefined ? { action: 'phone', data: call } : { action: el.dataset.action, data: el.dataset.data }));
});
