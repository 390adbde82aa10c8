// Fills the table from its data request with the filter's values (a choice shows as its text), and runs the modals.
const filter = document.getElementById('filter'), table = document.querySelector('table'), modal = document.createElement('dialog');
document.body.append(modal);

async function load() {
    const query = new URLSearchParams();
    for (const [name, value] of new FormData(filter)) if (value) query.set(name.split('.').pop(), value);
    const items = await (await fetch(table.dataset.url + '?' + query)).json();
    while (table.rows.length > 1) table.deleteRow(1);
    for (const item of items) {
        const row = table.insertRow();
        for (const { dataset } of table.rows[0].cells) {
            const cell = row.insertCell(), value = item[dataset.field];
            if (dataset.modal) cell.innerHTML = `<button data-modal="${dataset.modal + item.id}">Edit</button>`;
            else cell.textContent = filter.querySelector(`select[name$=".${dataset.field}" i] [value="${value}"]`)?.text ?? value;
        }
    }
}

document.onclick = async event => {
    const url = event.target.dataset.modal;
    if (!url) return;
    modal.innerHTML = await (await fetch(url)).text();
    modal.querySelectorAll('[data-val-required]').forEach(input => input.required = true);
    modal.querySelector('form').onsubmit = async submit => {
        submit.preventDefault();
        const response = await fetch(url, { method: 'POST', body: new FormData(submit.target) });
        response.ok ? (modal.close(), load()) : alert(await response.text());
    };
    modal.showModal();
};
filter.onsubmit = event => load(event.preventDefault());
load();
